/*
 * Stand-in for CANComm.dll, the CAN adapter library of the CAN motor control panel
 * (CANControlPanel, CANCommAPI.cs), together with the motor board behind the adapter.
 *
 * The board is simulated on the frames the panel handles:
 *   0x0007  status/heartbeat: DATA0 status bits (0 off, 1 on, 2 FOC enabled, 3 trap),
 *           DATA2:3 parameter enable mask, DATA4:5 actual speed, DATA6:7 trace mask
 *   0x0057  parameter reply: DATA0 address, DATA2:3 value, DATA4:5 scale in 1/16, DATA6:7 maximum
 *   0x0075  trace scales (three values in 1/16)
 *   0x0077  trace samples (speed, Iq, speed reference) while the motor runs
 * Commands (ExecuteCommand): 5 start, 6 stop, 8 trap reset, 9 trace scales, 0x80 write one parameter.
 * All values are 16 bit, high byte first. Frames reach the panel through the callback from the
 * adapter's own receive thread.
 */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <math.h>
#include <ctype.h>
#include <pthread.h>
#include <time.h>

typedef struct {
	uint8_t Header;
	uint8_t CAN_IDE;
	uint8_t reserved1[2];
	uint32_t CAN_ID;
	uint8_t DATA[8];
	uint8_t CAN_DLC;
	uint8_t CAN_Node;
	uint8_t reserved2[2];
	uint32_t counter;
	uint8_t checksum;
	uint8_t reserved3[3];
} CAN_DATA_FRAME;

typedef char frame_size_check[sizeof(CAN_DATA_FRAME) == 28 ? 1 : -1];

typedef void (*CallBack)(CAN_DATA_FRAME *frame);

#define ADAPTER_NAME "DRIVEMONITOR"
#define TICK_MS 10
#define STATUS_MS 100
#define TRACE_MS 20
#define MAX_TABLE 32
#define QUEUE_LEN 256
#define TRAP_CURRENT 8.0          /* A: overcurrent trips the trap */
#define TRACE_MASK 0x0205         /* speed, Iq, speed reference */

/* One board parameter: raw value, scale (in 1/16) and maximum as the board reports them. */
typedef struct {
	uint8_t address;
	int16_t value;
	int16_t scale16;
	int16_t max;
	int reportPlusOne;            /* proportional gains are held as gain - 1 */
} Param;

static const Param defaults[] = {
	{ 50, 1500, 16, 4000, 0 },     /* speed reference, rpm */
	{ 147, 767, 1024, 100, 1 },    /* speed proportional gain, 1/64 */
	{ 149, 100, 32000, 10, 0 },    /* speed integral gain, 1/2000 */
	{ 194, -1500, 16, 10000, 0 },  /* slew rate reload: 65536 - 24e6 / (500 rpm/s * 32) */
	{ 139, 4, 4096, 100, 1 },      /* Iq proportional gain, 1/256 */
	{ 141, 30, 16000, 30, 0 },     /* Iq integral gain, 1/1000 */
	{ 56, 500, 16000, 10, 0 },     /* Iq startup, mA */
	{ 44, 250, 1600, 50, 0 },      /* V/F constant, 1/100 */
	{ 131, 499, 16, 5000, 1 },     /* Id proportional gain */
	{ 133, 2000, 16, 5000, 0 },    /* Id integral gain */
};
#define NUM_PARAMS (sizeof(defaults) / sizeof(defaults[0]))

static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static Param params[NUM_PARAMS];
static int boardInit = 0;
static int running = 0, trap = 0;
static double speed = 0, iq = 0;   /* rpm, A */
static char lastError[512] = "";
static CallBack callback = NULL;
static uint8_t addressTable[MAX_TABLE];
static unsigned addressCount = 0;
static unsigned canMode = 0;
static int adapterOpen = 0, connected = 0;
static uint32_t frameCounter = 0;

static CAN_DATA_FRAME queue[QUEUE_LEN];
static int queueCount = 0;

static pthread_t rxThread;
static volatile int rxRun = 0;
static int rxStarted = 0;

static void SetError(const char *fmt, const char *arg)
{
	snprintf(lastError, sizeof(lastError), fmt, arg ? arg : "");
}

static void ResetBoard(void)
{
	memcpy(params, defaults, sizeof(params));
	running = 0;
	trap = 0;
	speed = 0;
	iq = 0;
	boardInit = 1;
}

static void EnsureBoard(void)
{
	if (!boardInit)
		ResetBoard();
}

static Param *FindParam(uint8_t address)
{
	for (unsigned i = 0; i < NUM_PARAMS; i++)
		if (params[i].address == address)
			return &params[i];
	return NULL;
}

static void Put16(uint8_t *p, int value)
{
	p[0] = (uint8_t)((value >> 8) & 0xff);
	p[1] = (uint8_t)(value & 0xff);
}

/* Queues a frame for the receive thread; called with the lock held. */
static void Queue(uint32_t id, const uint8_t data[8])
{
	if (queueCount >= QUEUE_LEN)
		return;
	CAN_DATA_FRAME *f = &queue[queueCount++];
	memset(f, 0, sizeof(*f));
	f->Header = 0x55;
	f->CAN_IDE = (uint8_t)(canMode != 0);
	f->CAN_ID = id;
	memcpy(f->DATA, data, 8);
	f->CAN_DLC = 8;
	f->CAN_Node = 1;
	f->counter = ++frameCounter;
	uint8_t sum = (uint8_t)(id + (id >> 8));
	for (int i = 0; i < 8; i++)
		sum += data[i];
	f->checksum = sum;
}

static double SlewRate(void)
{
	Param *p = FindParam(194);
	int reload = p->value & 0xffff;
	if (reload >= 65536 || reload <= 0)
		return 1e9;
	return 24e6 / ((65536.0 - reload) * 32.0);
}

static void QueueParam(Param *p)
{
	uint8_t d[8] = { 0 };
	d[0] = p->address;
	Put16(d + 2, p->value + (p->reportPlusOne ? 1 : 0));
	Put16(d + 4, p->scale16);
	Put16(d + 6, p->max);
	Queue(0x0057, d);
}

/* One simulation step of dt seconds: the speed follows the reference at the slew rate. */
static void Step(double dt)
{
	double reference = running ? FindParam(50)->value : 0;
	double maxStep = SlewRate() * dt;
	double delta = reference - speed;
	if (delta > maxStep) delta = maxStep;
	if (delta < -maxStep) delta = -maxStep;
	speed += delta;
	if (running)
	{
		double accel = fabs(delta) / dt;
		double current = 0.0002 * fabs(speed) + 0.001 * accel;
		double startup = FindParam(56)->value / 1000.0;
		if (fabs(speed) < 100 && current < startup)
			current = startup;
		iq = (reference < 0 ? -current : current);
		if (current > TRAP_CURRENT)
		{
			trap = 1;
			running = 0;
		}
	}
	else
		iq = 0;
}

static void QueueStatus(void)
{
	uint8_t d[8] = { 0 };
	int status = running ? 2 : 1;
	if (running && fabs(speed) >= 100)
		status |= 4;
	if (trap)
		status |= 8;
	d[0] = (uint8_t)status;
	Put16(d + 2, (1 << NUM_PARAMS) - 1);
	Put16(d + 4, (int)lround(speed));
	Put16(d + 6, TRACE_MASK);
	Queue(0x0007, d);
}

static void QueueTrace(void)
{
	uint8_t d[8] = { 0 };
	Put16(d, (int)lround(speed));
	Put16(d + 2, (int)lround(iq * 1000));
	Put16(d + 4, running ? FindParam(50)->value : 0);
	Queue(0x0077, d);
}

static void *RxThread(void *arg)
{
	CAN_DATA_FRAME local[QUEUE_LEN];
	int elapsed = 0;
	(void)arg;
	while (rxRun)
	{
		struct timespec ts = { 0, TICK_MS * 1000000L };
		nanosleep(&ts, NULL);
		elapsed += TICK_MS;

		pthread_mutex_lock(&lock);
		Step(TICK_MS / 1000.0);
		if (elapsed % STATUS_MS == 0)
			QueueStatus();
		if (running && elapsed % TRACE_MS == 0)
			QueueTrace();
		int n = queueCount;
		memcpy(local, queue, n * sizeof(CAN_DATA_FRAME));
		queueCount = 0;
		CallBack cb = callback;
		pthread_mutex_unlock(&lock);

		for (int i = 0; i < n && cb != NULL && rxRun; i++)
			cb(&local[i]);
	}
	return NULL;
}

static void StartRx(void)
{
	if (rxStarted)
		return;
	rxRun = 1;
	if (pthread_create(&rxThread, NULL, RxThread, NULL) == 0)
		rxStarted = 1;
	else
		rxRun = 0;
}

static void StopRx(void)
{
	if (!rxStarted)
		return;
	rxRun = 0;
	if (!pthread_equal(pthread_self(), rxThread))
		pthread_join(rxThread, NULL);
	else
		pthread_detach(rxThread);
	rxStarted = 0;
}

/* ---- exported API ---- */

void SetCallBackPointer(CallBack cb)
{
	pthread_mutex_lock(&lock);
	callback = cb;
	pthread_mutex_unlock(&lock);
}

int InitAddressTable(unsigned *numOfData, uint8_t *data)
{
	if (numOfData == NULL || data == NULL || *numOfData > MAX_TABLE)
	{
		SetError("Invalid address table", NULL);
		return 0;
	}
	pthread_mutex_lock(&lock);
	EnsureBoard();
	addressCount = 0;
	for (unsigned i = 0; i < *numOfData; i++)
		if (FindParam(data[i]) != NULL)
			addressTable[addressCount++] = data[i];
	*numOfData = addressCount;
	pthread_mutex_unlock(&lock);
	return 1;
}

int InitializeTarget(const char *portName)
{
	if (portName == NULL || strcmp(portName, ADAPTER_NAME) != 0)
	{
		SetError("CAN adapter '%s' not found", portName);
		return 0;
	}
	pthread_mutex_lock(&lock);
	EnsureBoard();
	adapterOpen = 1;
	lastError[0] = 0;
	pthread_mutex_unlock(&lock);
	return 1;
}

int SetCANMode(unsigned mode)
{
	if (mode > 1)
	{
		SetError("Unsupported CAN mode", NULL);
		return 0;
	}
	canMode = mode;
	return 1;
}

int ConnectToTarget(const char *portName, int resetFlag)
{
	if (!adapterOpen || portName == NULL || strcmp(portName, ADAPTER_NAME) != 0)
	{
		SetError("CAN adapter '%s' is not initialized", portName);
		return 0;
	}
	pthread_mutex_lock(&lock);
	if (resetFlag)
		ResetBoard();
	queueCount = 0;
	connected = 1;
	pthread_mutex_unlock(&lock);
	StartRx();
	return 1;
}

/* Disconnecting an adapter that is not connected is a no-op. */
int DisConnectTarget(void)
{
	StopRx();
	pthread_mutex_lock(&lock);
	connected = 0;
	adapterOpen = 0;
	queueCount = 0;
	pthread_mutex_unlock(&lock);
	return 1;
}

void StartThread(void)
{
	if (connected)
		StartRx();
}

void StopThread(void)
{
	StopRx();
}

void ResetHardware(void)
{
	pthread_mutex_lock(&lock);
	ResetBoard();
	pthread_mutex_unlock(&lock);
}

void ExecuteCommand(uint8_t *address, uint8_t *dataWidth, int16_t *data, uint8_t *reqCommand)
{
	pthread_mutex_lock(&lock);
	if (connected)
	{
		switch (*reqCommand)
		{
		case 5:
			if (!trap)
				running = 1;
			break;
		case 6:
			running = 0;
			break;
		case 8:
			trap = 0;
			break;
		case 9:
		{
			uint8_t d[8] = { 0 };
			Put16(d, 16);          /* speed, rpm */
			Put16(d + 2, 16000);   /* Iq, mA */
			Put16(d + 4, 16);      /* speed reference, rpm */
			Queue(0x0075, d);
			break;
		}
		case 0x80:
		{
			Param *p = FindParam(*address);
			if (p != NULL && *dataWidth == 2)
				p->value = *data;
			break;
		}
		}
	}
	pthread_mutex_unlock(&lock);
}

void MakeGetRequest(void)
{
	pthread_mutex_lock(&lock);
	if (connected)
		for (unsigned i = 0; i < addressCount; i++)
			QueueParam(FindParam(addressTable[i]));
	pthread_mutex_unlock(&lock);
}

/* data holds one value per entry of the address table, in its order. */
int MakeSetRequest(int16_t *data)
{
	if (!connected)
	{
		SetError("Not connected", NULL);
		return 0;
	}
	pthread_mutex_lock(&lock);
	for (unsigned i = 0; i < addressCount; i++)
	{
		Param *p = FindParam(addressTable[i]);
		p->value = data[i];
	}
	pthread_mutex_unlock(&lock);
	return 1;
}

char *GetErrors(void)
{
	char *copy;
	pthread_mutex_lock(&lock);
	copy = strdup(lastError);
	pthread_mutex_unlock(&lock);
	return copy;
}

static int HexByte(const char *s)
{
	int v = 0;
	for (int i = 0; i < 2; i++)
	{
		char c = (char)toupper((unsigned char)s[i]);
		if (c >= '0' && c <= '9') v = v * 16 + (c - '0');
		else if (c >= 'A' && c <= 'F') v = v * 16 + (c - 'A' + 10);
		else return -1;
	}
	return v;
}

/* Checks the Intel hex file and "programs" it: the board restarts with its defaults. */
int Download(const char *hexFullPath, int type)
{
	char line[1024], msg[256];
	int lineNo = 0, dataBytes = 0, records = 0, ended = 0, failed = 0;
	FILE *f;

	if (type != 0 && type != 1)
	{
		SetError("Unknown download method", NULL);
		return 0;
	}
	f = hexFullPath ? fopen(hexFullPath, "r") : NULL;
	if (f == NULL)
	{
		SetError("Hex file '%s' could not be opened", hexFullPath);
		return 0;
	}
	while (!failed && fgets(line, sizeof(line), f) != NULL)
	{
		size_t len = strlen(line);
		lineNo++;
		while (len > 0 && (line[len - 1] == '\n' || line[len - 1] == '\r' || line[len - 1] == ' '))
			line[--len] = 0;
		if (len == 0)
			continue;
		int count = len >= 3 ? HexByte(line + 1) : -1;
		if (line[0] != ':' || ended || count < 0 || len != (size_t)(11 + 2 * count))
		{
			snprintf(msg, sizeof(msg), "Line %d: not an Intel hex record", lineNo);
			failed = 1;
			continue;
		}
		int sum = 0, bad = 0;
		for (size_t i = 1; i < len; i += 2)
		{
			int b = HexByte(line + i);
			if (b < 0) { bad = 1; break; }
			sum += b;
		}
		if (bad)
		{
			snprintf(msg, sizeof(msg), "Line %d: not an Intel hex record", lineNo);
			failed = 1;
			continue;
		}
		if ((sum & 0xff) != 0)
		{
			snprintf(msg, sizeof(msg), "Line %d: checksum error", lineNo);
			failed = 1;
			continue;
		}
		int recordType = HexByte(line + 7);
		if (recordType > 5)
		{
			snprintf(msg, sizeof(msg), "Line %d: unknown record type", lineNo);
			failed = 1;
			continue;
		}
		records++;
		if (recordType == 0)
			dataBytes += count;
		if (recordType == 1)
			ended = 1;
	}
	fclose(f);
	if (!failed && !ended)
	{
		failed = 1;
		snprintf(msg, sizeof(msg), "Not an Intel hex file: no end-of-file record");
	}
	if (failed)
	{
		SetError("Download failed. %s", msg);
		return 0;
	}
	pthread_mutex_lock(&lock);
	ResetBoard();
	snprintf(lastError, sizeof(lastError), "Download completed via %s: %d bytes in %d records.",
		type == 0 ? "CAN" : "JTAG", dataBytes, records);
	pthread_mutex_unlock(&lock);
	return 1;
}

/*
 * Stand-in for the motor drive board on the serial port of the UART control panel (ControlPanel): opens a
 * pseudo-terminal, links it where the panel's COMn points, and answers the Controller's framing
 * (see the top of ControlPanel/src/Controller.cs) with a simulated drive: speed control with
 * an inner current loop (strategy SCC) of a small brushless motor on a 24 V bridge, run at the
 * PWM frequency in real time.
 *
 * uartboard [-p COMn] [-b baud]
 *   -p COMn  link at $DAVE3_SERIAL_DIR/comn, or ~/.dave3/serial/comn (default COM1)
 *   -b baud  answer only at this baud rate (default: any, as with auto-baud detection)
 * Lines on standard input: "trap" raises a CTrap (the motor stops until a trap reset), "quit".
 */
#define _XOPEN_SOURCE 600
#define _DEFAULT_SOURCE
#include <errno.h>
#include <fcntl.h>
#include <math.h>
#include <poll.h>
#include <signal.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>
#include <termios.h>
#include <time.h>
#include <unistd.h>

#define NPARAM 30
#define NSAMPLE 200
#define PWM_HZ 10000
#define DT (1.0 / PWM_HZ)

/* Parameter indexes (ControlPanel PARAMINDEX) */
enum { STATUS_WORD = 1, DIRECTION, TRAP_RESET, CURRENT, SPEED, NOM_SPEED, SPEED_REF = 8,
	START_REF, END_REF, PHASE_CURRENT_REF, RAMP_UP_TIME, KP_SPEED = 18, KI_SPEED, KP_CURRENT,
	KI_CURRENT, CPU_FREQUENCY = 23, PWM_FREQUENCY, PI_CTLR_OUT, DUTY_CYCLE = 28, CCU6_T12 };

/* Status word bits */
#define SW_ON 0x01
#define SW_OFF 0x02
#define SW_IDLE 0x04
#define SW_CTRAP 0x20
#define SW_OVERCURRENT 0x40

/* Motor and bridge */
#define VBUS 24.0
#define R_PHASE 0.5
#define L_PHASE 1e-3
#define KE 0.006                      /* V per rpm */
#define KT (KE * 60.0 / (2 * M_PI))   /* Nm per A */
#define J_ROTOR 5e-5
#define B_LOAD 5e-4                   /* Nm per rad/s: friction and fan load */
#define I_LIMIT 8.0                   /* output limit of the speed controller */
#define I_TRAP 10.0                   /* overcurrent trap */
#define NOMINAL 4000

static int32_t stored[NPARAM];
static const int32_t lo[NPARAM] = { [DIRECTION] = -1, [START_REF] = 0, [END_REF] = 0,
	[PHASE_CURRENT_REF] = 0, [RAMP_UP_TIME] = 0, [KP_SPEED] = 0, [KI_SPEED] = 0,
	[KP_CURRENT] = 0, [KI_CURRENT] = 0 };
static const int32_t hi[NPARAM] = { [DIRECTION] = 1, [START_REF] = NOMINAL, [END_REF] = NOMINAL,
	[PHASE_CURRENT_REF] = 800, [RAMP_UP_TIME] = 600000, [KP_SPEED] = 10000, [KI_SPEED] = 100000,
	[KP_CURRENT] = 10000, [KI_CURRENT] = 10000000 };
/* Settings with limits; other indexes up to 29 not computed below are stored as written. */
static int limited(int i) { return hi[i] != 0; }
static int readonly(int i)
{
	return i == STATUS_WORD || i == CURRENT || i == SPEED || i == NOM_SPEED || i == SPEED_REF ||
		i == CPU_FREQUENCY || i == PWM_FREQUENCY || i == PI_CTLR_OUT || i == DUTY_CYCLE || i == CCU6_T12;
}

/* The drive */
static int running, trapped, overcurrent, dir = 1;
static double speed, current, ref, iref, duty, integ_s, integ_c;

/* The trace */
static int tr_state, tr_sample, tr_mode, tr_trigger, tr_n, tr_count, tr_tick;
static int32_t tr_level, tr_prev, tr_ch[3], tr_buf[3][NSAMPLE];

static int32_t raw(int i)
{
	switch (i) {
	case STATUS_WORD:
		return (running ? SW_ON : SW_OFF) | (!running && fabs(speed) < 1 ? SW_IDLE : 0) |
			(trapped ? SW_CTRAP : 0) | (overcurrent ? SW_OVERCURRENT : 0);
	case DIRECTION: return dir;
	case CURRENT: return (int32_t)lround(current * 100);
	case SPEED: return (int32_t)lround(speed);
	case NOM_SPEED: return NOMINAL;
	case SPEED_REF: return (int32_t)lround(ref);
	case CPU_FREQUENCY: return 40000000;
	case PWM_FREQUENCY: return PWM_HZ;
	case PI_CTLR_OUT: return (int32_t)lround(iref * 100);
	case DUTY_CYCLE: return (int32_t)lround(fabs(duty) * 1000);
	case CCU6_T12: return 40000000 / PWM_HZ / 2;
	default: return stored[i];
	}
}

static double clamp(double v, double m) { return v > m ? m : v < -m ? -m : v; }

static void trace_step(void)
{
	if (tr_state != 1 && tr_state != 2)
		return;
	if (++tr_tick < tr_sample)
		return;
	tr_tick = 0;
	int32_t v = raw(tr_trigger);
	if (tr_state == 1) {
		if (tr_mode == 0 || (tr_mode == 0x1 && tr_prev < tr_level && v >= tr_level) ||
		    (tr_mode == 0x101 && tr_prev > tr_level && v <= tr_level))
			tr_state = 2;
		tr_prev = v;
	}
	if (tr_state == 2) {
		for (int c = 0; c < tr_n; c++)
			tr_buf[c][tr_count] = raw(tr_ch[c]);
		if (++tr_count == NSAMPLE)
			tr_state = 3;
	}
}

/* One PWM period of the drive. The trace samples only while the control loop runs. */
static void step(void)
{
	if (running) {
		double target = (double)stored[END_REF] * dir;
		double ramp_ms = stored[RAMP_UP_TIME] / 10.0;
		double d = ramp_ms > 0 ? NOMINAL * DT * 1000.0 / ramp_ms : fabs(target - ref);
		ref = fabs(target - ref) <= d ? target : ref + (target > ref ? d : -d);
		double e = ref - speed;
		integ_s = clamp(integ_s + stored[KI_SPEED] / 1e4 * e * DT, I_LIMIT);
		iref = clamp(stored[KP_SPEED] / 1e4 * e + integ_s, I_LIMIT);
		double ec = iref - current;
		integ_c = clamp(integ_c + stored[KI_CURRENT] / 1e4 * ec * DT, 1.0);
		duty = clamp(stored[KP_CURRENT] / 1e4 * ec + integ_c, 1.0);
		current += (VBUS * duty - R_PHASE * current - KE * speed) / L_PHASE * DT;
		if (fabs(current) > I_TRAP) {
			trapped = overcurrent = 1;
			running = 0;
		}
	}
	if (!running) {
		current = iref = duty = integ_s = integ_c = 0;
		ref = 0;
	}
	double w = speed * 2 * M_PI / 60;
	w += (KT * current - B_LOAD * w) / J_ROTOR * DT;
	speed = w * 60 / (2 * M_PI);
	if (running)
		trace_step();
	else if (tr_state == 1)
		tr_prev = raw(tr_trigger);   /* an edge is looked for from the value at the restart */
}

/* Framing */
static int master = -1;
static unsigned char rx[300];
static int rx_len;

static void reply(int cmd, const unsigned char *data, int len)
{
	unsigned char f[300];
	int sum = 0;
	f[0] = 0x5A; f[1] = cmd; f[2] = len;
	memcpy(f + 3, data, len);
	for (int i = 0; i < len + 3; i++)
		sum += f[i];
	f[len + 3] = (unsigned char)-sum;
	for (int off = 0, n; off < len + 4; off += n > 0 ? n : 0) {
		n = write(master, f + off, len + 4 - off);
		if (n < 0 && errno != EAGAIN && errno != EINTR)
			return;
	}
}

static void refuse(int cmd, int err)
{
	unsigned char e = err;
	reply(cmd | 0x80, &e, 1);
}

static int32_t get32(const unsigned char *p) { return (int32_t)(p[0] | p[1] << 8 | p[2] << 16 | (uint32_t)p[3] << 24); }
static void put32(unsigned char *p, int32_t v) { for (int i = 0; i < 4; i++) p[i] = (unsigned char)(v >> (8 * i)); }
static int valid(int i) { return i >= 1 && i < NPARAM && i != 7; }

static void handle(int cmd, const unsigned char *d, int len)
{
	unsigned char out[256];
	switch (cmd) {
	case 0x01: /* identify: SCC, no B-EMF start-up */
		out[0] = 0x08; out[1] = 0; out[2] = 0;
		reply(cmd, out, 3);
		return;
	case 0x02:
		if (len != 1 || !valid(d[0]))
			break;
		out[0] = d[0];
		put32(out + 1, raw(d[0]));
		reply(cmd, out, 5);
		return;
	case 0x03: {
		if (len != 5 || !valid(d[0]))
			break;
		int i = d[0];
		int32_t v = get32(d + 1);
		if (i == TRAP_RESET) {
			if (v == 1)
				trapped = overcurrent = 0;
		} else if (i == DIRECTION) {
			if (running)
				return refuse(cmd, 6);
			if (v != 1 && v != -1)
				return refuse(cmd, 4);
			dir = v;
		} else if (readonly(i) || (limited(i) && (v < lo[i] || v > hi[i]))) {
			return refuse(cmd, 4);
		} else {
			stored[i] = v;
		}
		out[0] = i;
		put32(out + 1, i == TRAP_RESET ? 0 : raw(i));
		reply(cmd, out, 5);
		return;
	}
	case 0x04:
		if (trapped)
			return refuse(cmd, 5);
		if (!running) {
			running = 1;
			ref = (double)stored[START_REF] * dir;
		}
		reply(cmd, out, 0);
		return;
	case 0x05:
		running = 0;
		reply(cmd, out, 0);
		return;
	case 0x10: {
		int mode = len >= 4 ? d[2] | d[3] << 8 : 0;
		if (len < 10 || d[9] < 1 || d[9] > 3 || len != 10 + d[9] || (mode != 0 && !valid(d[4])))
			break;
		if ((d[0] | d[1] << 8) == 0 || (mode != 0 && mode != 0x1 && mode != 0x101))
			return refuse(cmd, 4);
		for (int c = 0; c < d[9]; c++)
			if (!valid(d[10 + c]))
				return refuse(cmd, 3);
		tr_sample = d[0] | d[1] << 8;
		tr_mode = mode;
		tr_trigger = d[4];
		tr_level = get32(d + 5);
		tr_n = d[9];
		for (int c = 0; c < tr_n; c++)
			tr_ch[c] = d[10 + c];
		tr_count = tr_tick = 0;
		tr_prev = raw(tr_trigger);
		tr_state = 1;
		reply(cmd, out, 0);
		return;
	}
	case 0x11:
		out[0] = tr_state; out[1] = tr_count & 0xff; out[2] = tr_count >> 8;
		reply(cmd, out, 3);
		return;
	case 0x12: {
		if (len != 4)
			break;
		int c = d[0], off = d[1] | d[2] << 8, n = d[3];
		if (c >= tr_n || n > 50 || off + n > tr_count)
			return refuse(cmd, 4);
		for (int k = 0; k < n; k++)
			put32(out + 4 * k, tr_buf[c][off + k]);
		reply(cmd, out, 4 * n);
		return;
	}
	default:
		return refuse(cmd, 2);
	}
	refuse(cmd, 3);
}

/* Takes the complete frames off the front of rx. */
static void parse(void)
{
	for (;;) {
		int s = 0;
		while (s < rx_len && rx[s] != 0xA5)
			s++;
		memmove(rx, rx + s, rx_len - s);
		rx_len -= s;
		if (rx_len < 4 || rx_len < rx[2] + 4)
			return;
		int n = rx[2] + 4, sum = 0;
		for (int i = 0; i < n; i++)
			sum += rx[i];
		if ((sum & 0xff) != 0) {
			refuse(rx[1], 1);
		} else {
			handle(rx[1], rx + 3, rx[2]);
		}
		memmove(rx, rx + n, rx_len - n);
		rx_len -= n;
	}
}

static speed_t speed_code(long baud)
{
	switch (baud) {
	case 2400: return B2400; case 4800: return B4800; case 9600: return B9600;
	case 19200: return B19200; case 38400: return B38400; case 57600: return B57600;
	case 115200: return B115200; default: return 0;
	}
}

static volatile sig_atomic_t quit;
static void on_signal(int s) { (void)s; quit = 1; }

static double now(void)
{
	struct timespec t;
	clock_gettime(CLOCK_MONOTONIC, &t);
	return t.tv_sec + t.tv_nsec / 1e9;
}

int main(int argc, char **argv)
{
	char link[4096], com[16] = "com1";
	long baud = 0;
	for (int a = 1; a + 1 < argc; a += 2) {
		if (!strcmp(argv[a], "-p")) {
			snprintf(com, sizeof com, "%s", argv[a + 1]);
			for (char *c = com; *c; c++)
				*c = (char)(*c >= 'A' && *c <= 'Z' ? *c + 32 : *c);
		} else if (!strcmp(argv[a], "-b"))
			baud = atol(argv[a + 1]);
	}
	if (baud && !speed_code(baud)) {
		fprintf(stderr, "uartboard: baud rate %ld not supported\n", baud);
		return 2;
	}
	const char *dir = getenv("DAVE3_SERIAL_DIR");
	char def[4000];
	if (!dir || !*dir) {
		snprintf(def, sizeof def, "%s/.dave3", getenv("HOME") ? getenv("HOME") : "/tmp");
		mkdir(def, 0755);
		strcat(def, "/serial");
		dir = def;
	}
	mkdir(dir, 0755);
	snprintf(link, sizeof link, "%s/%s", dir, com);

	master = posix_openpt(O_RDWR | O_NOCTTY);
	if (master < 0 || grantpt(master) || unlockpt(master)) {
		perror("uartboard: pseudo-terminal");
		return 1;
	}
	const char *pts = ptsname(master);
	/* Kept open so the line stays up between the Controller's connections. */
	int slave = open(pts, O_RDWR | O_NOCTTY);
	struct termios t;
	tcgetattr(slave, &t);
	cfmakeraw(&t);
	cfsetspeed(&t, baud ? speed_code(baud) : B57600);
	tcsetattr(slave, TCSANOW, &t);
	fcntl(master, F_SETFL, O_NONBLOCK);
	unlink(link);
	if (symlink(pts, link)) {
		perror("uartboard: link");
		return 1;
	}
	signal(SIGINT, on_signal);
	signal(SIGTERM, on_signal);
	signal(SIGHUP, on_signal);
	signal(SIGTTIN, SIG_IGN); /* in the background it just stops reading commands */
	printf("uartboard: %s linked at %s\n", pts, link);
	fflush(stdout);

	stored[DIRECTION] = 1;
	stored[START_REF] = 500;
	stored[END_REF] = 2000;
	stored[RAMP_UP_TIME] = 10000;
	stored[KP_SPEED] = 100;
	stored[KI_SPEED] = 2000;
	stored[KP_CURRENT] = 500;
	stored[KI_CURRENT] = 200000;
	stored[PHASE_CURRENT_REF] = 200;

	int in_open = 1;
	char line[64];
	int line_len = 0;
	double last = now(), owed = 0;
	while (!quit) {
		struct pollfd p[2] = { { master, POLLIN, 0 }, { 0, POLLIN, 0 } };
		poll(p, in_open ? 2 : 1, 1);
		if (p[0].revents & POLLIN) {
			int n = read(master, rx + rx_len, sizeof rx - rx_len);
			if (n > 0) {
				struct termios lt;
				tcgetattr(master, &lt);
				if (baud && cfgetospeed(&lt) != speed_code(baud))
					rx_len = 0; /* framing errors at a wrong baud rate */
				else {
					rx_len += n;
					parse();
					if (rx_len == sizeof rx)
						rx_len = 0;
				}
			}
		}
		if (in_open && (p[1].revents & (POLLIN | POLLHUP))) {
			char c;
			if (read(0, &c, 1) <= 0)
				in_open = 0;
			else if (c == '\n') {
				line[line_len] = 0;
				line_len = 0;
				if (!strcmp(line, "trap")) {
					trapped = 1;
					running = 0;
				} else if (!strcmp(line, "quit"))
					quit = 1;
			} else if (line_len < (int)sizeof line - 1)
				line[line_len++] = c;
		}
		double t_now = now();
		owed += t_now - last;
		last = t_now;
		if (owed > 0.2)
			owed = 0.2;
		for (; owed >= DT; owed -= DT)
			step();
	}
	unlink(link);
	return 0;
}

/* <Desc>port.c: pin @PinName@ as @PinDir@</Desc> */
#include "SampleKBS_cfg.h"

const char Port_Pin[] = "DAVECG_PinName@";
const char Port_Dir[] = "DAVECG_PinDir@";
unsigned long Port_Clock;

void Port_Init(void)
{
	Port_Clock = CFG_Freq * 1000000UL;
	/* USER CODE BEGIN (Port_Init,1) */
	/* USER CODE END */
}

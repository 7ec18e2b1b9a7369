/* <Desc>main.c: @ClkSrc@ clock at @Freq@ MHz</Desc> */
#include "SampleKBS_cfg.h"

void Port_Init(void);
#if DAVECG_UseWdt
void Wdt_Init(void);
void Wdt_Service(void);
#endif

/* USER CODE BEGIN (Main,1) */
/* USER CODE END */

void main(void)
{
	Port_Init();
#if DAVECG_UseWdt
	Wdt_Init();
#else
	/* the watchdog stays off */
#endif
	/* USER CODE BEGIN (Main,2) */
	/* USER CODE END */
	while (1)
	{
#if DAVECG_UseWdt
		Wdt_Service();
#endif
	}
}

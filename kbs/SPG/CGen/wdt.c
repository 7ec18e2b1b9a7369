/* <Desc>wdt.c: watchdog timeout @WdtTime@ ms</Desc> */
static unsigned int Wdt_Count;

void Wdt_Init(void)
{
	Wdt_Count = 0;
}

void Wdt_Service(void)
{
	if (++Wdt_Count >= DAVECG_WdtTime@)
	{
		Wdt_Count = 0;
		/* USER CODE BEGIN (Wdt_Service,1) */
		/* USER CODE END */
	}
}

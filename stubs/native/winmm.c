/*
 * Stand-in for winmm.dll (Windows multimedia timers): 021 Comunicador raises the system timer
 * resolution with timeBeginPeriod/timeEndPeriod. Linux timers already have fine resolution, so
 * both just return TIMERR_NOERROR (0). Mono maps it with <dllmap dll="winmm.dll" target="libwinmm.so"/>.
 */
unsigned int timeBeginPeriod(unsigned int period) { (void)period; return 0; }
unsigned int timeEndPeriod(unsigned int period) { (void)period; return 0; }

/* Stand-in for rapi.dll, ActiveSync's remote API: its presence means ActiveSync is installed. */
int CeGetLastError(void)
{
	return 0;
}

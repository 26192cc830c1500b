/* Stand-in for the Windows printer spooler winspool.drv, which Mono on Linux does not have.
   There is no printer driver to ask, so DeviceCapabilities answers -1 ("not supported") for
   every capability, and PaperSizeGetter returns an empty paper list. */
int DeviceCapabilities(const char *pDevice, const char *pPort, short fwCapabilities, void *pOutput, void *pDevMode)
{
    return -1;
}

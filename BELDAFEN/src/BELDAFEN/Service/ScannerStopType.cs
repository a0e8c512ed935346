namespace BELDAFEN.Service
{
    /// <summary>
    /// Only Normal allows the schedulable to be started again.
    /// </summary>
    public enum ScannerStopType
    {
        Normal,         // normal stop - can be restarted later
        StopAll,        // final stop - object cannot be restarted
        Shutdown,       // shutdown has been requested (like StopAll but during service shutdown)
    }
}

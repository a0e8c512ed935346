/*
 * Reason IX1Schedulable.Start gives when it returns, ranging from Finished or Cancelled to
 * BatteryPower and LowDiskSpace.
 */
namespace BELDAFEN.Service
{
    public enum ScannerTaskResult
    {
        AlreadyRunning,
        Cancelled,
        Stopped,
        Finished,
        Waiting,
        Postponed,
        Error,
        Restarted,
        BatteryPower,
        LowDiskSpace,
    }
}

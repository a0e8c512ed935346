/*
 * Callback type with no parameters that returns a bool; IX1Schedulable exposes one as
 * CheckForPauseOrStopEvent.
 */
namespace BELDAFEN.Service
{
    public delegate bool CheckForPauseOrStopDelegate();
}

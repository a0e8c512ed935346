/*
 * Handler type for IX1Schedulable.StartScanNow, which receives an IX1Schedulable.
 */
namespace BELDAFEN.Service
{
    public delegate void StartScanNowDelegate(IX1Schedulable schedulable);
}

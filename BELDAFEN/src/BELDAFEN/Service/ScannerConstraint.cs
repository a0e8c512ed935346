/*
 * Resource constraint reported by IX1Schedulable.Constraint: Network, Local or Exclusive.
 */
namespace BELDAFEN.Service
{
    public enum ScannerConstraint
    {
        Network,
        Local,
        Exclusive,
    }
}

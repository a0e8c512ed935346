/*
 * Match modes for IIndexReader.Query; in these values, bit 1 set means Contains and bit 0 set
 * means Exact.
 */
namespace BELDAFEN.Service
{
    public enum X1QueryType
    {
        EntirePrefix = 0,
        EntireExact = 1,
        ContainsPrefix = 2,
        ContainsExact = 3,
    }
}

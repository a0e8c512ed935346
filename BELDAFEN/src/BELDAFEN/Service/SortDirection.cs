/*
 * Sort order used by BrokeredSearchExportOptions.sortDirection, either Forwards or Backwards.
 */
namespace BELDAFEN.Service
{
    public enum SortDirection
    {
        Forwards,
        Backwards
    }
}

/*
 * Operations a scanner exposes through IX1Scanner.BrokeredSearch to run a search, an export or a
 * metadata update, each scoped to one table and account name. Every start method and
 * QueryCanUpdateMetadata take an IBrokeredSearchResultCallback. Each of the three start methods
 * has a matching cancel keyed by the same table and account name.
 */
namespace BELDAFEN.Service
{
    public interface IBrokeredSearch
    {
        void Start(string table, string accountName, BrokeredSearchOptions options,
            IBrokeredSearchResultCallback searchResultCallback);

        void Cancel(string table, string accountName);

        void StartExport(string table, string accountName, BrokeredSearchExportOptions options,
            IBrokeredSearchResultCallback searchResultCallback);

        void CancelExport(string table, string accountName);

        void StartUpdateMetadata(string table, string accountName, IBrokeredSearchResultCallback searchResultCallback);

        void CancelUpdateMetadata(string table, string accountName);

        void QueryCanUpdateMetadata(string table, string accountName,
            IBrokeredSearchResultCallback searchResultCallback);
    }
}

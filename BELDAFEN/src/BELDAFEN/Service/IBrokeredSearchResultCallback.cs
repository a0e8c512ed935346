/*
 * Receiver for IBrokeredSearch outcomes: search results or errors, export errors, export progress
 * and completion with arrays of processed and total counts, metadata-update completion, and the
 * answer to a can-update query.
 */
namespace BELDAFEN.Service
{
    public interface IBrokeredSearchResultCallback
    {
        void Finished(BrokeredSearchResult result);

        void Error(BrokeredSearchError error);

        void ExportError(string error);

        void ExportProgress(string table, string accountName, int[] processedCounts, int[] totalCounts);

        void ExportFinished(string table, string accountName, int[] processedCounts, int[] totalCounts);

        void UpdateMetadataFinished(string table, string accountName);

        void QueryCanUpdateMetadataFinished(string table, string accountName, bool canUpdateMetadata);
    }
}

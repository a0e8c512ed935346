/*
 * WCF contract, duplexed with IX1SearchManagerCallbacks, through which a client drives searches in
 * the service. CreateSearchSession is the only request-reply operation; every other operation is
 * one-way, so none of them returns a result to the caller. Besides session paging and selection,
 * the contract carries exports, brokered searches, previews, field edits, serialization, PSAs and
 * shutdown.
 */
using System.ServiceModel;

namespace BELDAFEN.Service
{
    [ServiceContract(CallbackContract = typeof(IX1SearchManagerCallbacks))]
    public interface IX1SearchManager
    {
        /// <summary>
        /// The returned ID is what SetTables, SetSearchTerms, GetSearchResults and the other
        /// sessionID operations expect.
        /// </summary>
        [OperationContract]
        int CreateSearchSession(string[] tables, bool progenitorSearch);

        [OperationContract(IsOneWay = true)]
        void SetTables(int sessionID, string[] tables);

        [OperationContract(IsOneWay = true)]
        void SetSearchTerms(int sessionID, SearchTerm[] searchTerms, SortColumn[] sortColumns, Column[] displayColumns, MergeColumn[] mergeColumns, int pageSize);

        /// <summary>
        /// Because the call is one-way, the numRows rows starting at startRow are not returned
        /// here; requestID travels with the request.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void GetSearchResults(int sessionID, int requestID, int startRow, int numRows);

        /// <summary>
        /// updateType is one of SelectItem, ToggleItem, SelectRange, SelectAll or UnselectAll.
        /// startURI and endURI identify the item or range by URI rather than by row number.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void UpdateSelection(
            int sessionID, SelectionChangeType updateType,
            int sequence,
            bool keepOld, string startURI, string endURI);

        /// <summary>
        /// Each SelectionRangeInfo gives a start URI, an end URI and whether that range is
        /// selected.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void UpdateSelectionRanges(int sessionID, int sequence,
            SelectionRangeInfo[] selectionRanges);

        [OperationContract(IsOneWay = true)]
        void TrackItems(int sessionID, string[] URIs, int sequence);

        [OperationContract(IsOneWay = true)]
        void ResultChangesOutdated(int sessionID, int uiSequence, int serviceSequence);

        [OperationContract(IsOneWay = true)]
        void DestroySearchSession(int sessionID);

        [OperationContract(IsOneWay = true)]
        void ModifyFieldValue(string table, string uri, string fieldName, string value);

        /// <summary>
        /// The parallel arrays list URIs before field names, the reverse of
        /// IIndexWriter.SetFieldValues, so keep the argument order straight when forwarding.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void ModifyFieldValues(string table, string[] URIs, string[] fieldNames, string[][] values);

        [OperationContract(IsOneWay = true)]
        void GeneratePreview(string table, string uri, bool isForOpen);

        [OperationContract(IsOneWay = true)]
        void CancelPreview(string uri);

        [OperationContract(IsOneWay = true)]
        void RemoveAllItems(int sessionID);


        [OperationContract(IsOneWay = true)]
        void GetTagCloud(int sessionID, int requestID,
            int words, int rows, SortColumn[] sortColumns, Column[] textColumns);

        /// <summary>
        /// ExportOptions carries its own tables and search terms, so no session ID is needed;
        /// CancelExportResults likewise takes none.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void ExportResults(ExportOptions options);

        [OperationContract(IsOneWay = true)]
        void CancelExportResults();

        /// <summary>
        /// The brokered calls mirror IBrokeredSearch but take a scanner name ahead of the table and
        /// account name.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void BeginBrokeredSearch(string scannerName, string table, string accountName, BrokeredSearchOptions options);

        [OperationContract(IsOneWay = true)]
        void CancelBrokeredSearch(string scannerName, string table, string accountName);

        [OperationContract(IsOneWay = true)]
        void BeginBrokeredSearchExport(string scannerName, string table, string accountName,
            BrokeredSearchExportOptions options);

        [OperationContract(IsOneWay = true)]
        void CancelBrokeredSearchExport(string scannerName, string table, string accountName);

        [OperationContract(IsOneWay = true)]
        void UpdateBrokeredSearchMetadata(string scannerName, string table, string accountName);

        [OperationContract(IsOneWay = true)]
        void CancelUpdateBrokeredSearchMetadata(string scannerName, string table, string accountName);

        [OperationContract(IsOneWay = true)]
        void  QueryCanUpdateBrokeredSearchMetadata(string scannerName, string table, string accountName);

        [OperationContract(IsOneWay = true)]
        void GetFieldStrings(int requestID, string table, string[] uris, Column[] fields);

        /// <summary>
        /// Begin, GetNextSelectedItems in batches of count, and End all share the same sessionID
        /// and requestID.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void BeginSelectionIteration(int sessionID, int requestID, string[] fields);

        [OperationContract(IsOneWay = true)]
        void GetNextSelectedItems(int sessionID, int requestID, int count);

        [OperationContract(IsOneWay = true)]
        void EndSelectionIteration(int sessionID, int requestID);

        [OperationContract(IsOneWay = true)]
        void Serialize(string table, string uri, string fileName);

        [OperationContract(IsOneWay = true)]
        void PartitionSelection(int sessionID, int requestID, SearchTerm[][] terms);

        /// <summary>
        /// psaFlags is a TPSAFlags bitmask; for example, SelectedItemsOnly | SerializationPSA is
        /// 0x1 | 0x2 = 0x3. CancelPSA uses the same psaRequestID, plugin and psaName.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void ApplyPSAOnSelection(int sessionID, int psaRequestID, TPSAFlags psaFlags, string plugin, string psaName,
                                 string[] psaParameters);

        [OperationContract(IsOneWay = true)]
        void CancelPSA(int sessionID, int psaRequestID, string plugin, string psaName);

        [OperationContract(IsOneWay = true)]
        void Shutdown();
    }
}

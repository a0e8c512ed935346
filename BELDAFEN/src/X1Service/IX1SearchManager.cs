using System.ServiceModel;

namespace X1Service {
    /// <summary>
    /// Interface to create/destroy instances of item search service
    /// </summary>
    [ServiceContract(CallbackContract=typeof(IX1SearchManagerCallbacks))]
    public interface IX1SearchManager {
        /// <summary>
        /// Creates search session instance and returns its session ID.
        /// All spawned instances will be killed if the master service terminates.
        /// </summary>
        [OperationContract]
        int CreateSearchSession(string[] tables, bool progenitorSearch);
        /// <summary>
        /// Sets tables for the search as a string of tables separated with ';'.
        /// The new search begins immediately.
        /// </summary>
        [OperationContract(IsOneWay=true)]
        void SetTables(int sessionID, string[] tables);
        /// <summary>
        /// Sets terms to be searched; invokes an asynchronous upload of results by the callback object.
        /// Searching service will lazily provide results by OnSearchResults.
        /// The method causes cancellation of any previously begun search.
        /// </summary>
        [OperationContract(IsOneWay=true)]
        void SetSearchTerms(int sessionID, SearchTerm[] searchTerms,
            SortColumn[] sortColumns, Column[] displayColumns, MergeColumn[] mergeColumns, int pageSize);
        /// <summary>
        /// Provides results in the currently begun query.
        /// The results are rendered with the event OnSearchResults.
        /// </summary>
        [OperationContract(IsOneWay=true)]
        void GetSearchResults(int sessionID, int requestID, int startRow, int numRows);
        /// <summary>
        /// At the end of every search, service sends OnUpdateSelected event.
        /// The method allows to update the selection of items in the session.
        /// Note that the event doesn't contain a search result ID: that's because the method causes immediate
        /// sending of the event OnUpdateSelected that uploads actual selection.
        /// </summary>
        [OperationContract(IsOneWay=true)]
        void UpdateSelection(int sessionID, SelectionChangeType updateType, int sequence, bool keepOld, string startURI, string endURI);
        /// <summary>
        /// Updates the service knowledge about what items the client currently shows,
        /// so the service could provide sub-scanners with appropriate search terms.
        /// Event OnRequestingItemTracking will be sent at appropriate time (to provide this method with URIs).
        /// </summary>
        [OperationContract(IsOneWay=true)]
        void TrackItems(int sessionID, string[] URIs, int sequence);
        /// <summary>
        /// Notifies the search session that the client has updated the data;
        /// the session will reload current search results.
        /// </summary>
        [OperationContract(IsOneWay=true)]
        void ResultChangesOutdated(int sessionID, int uiSequence, int serviceSequence);
        /// <summary>
        /// Expires the session and everything related to the session.
        /// </summary>
        [OperationContract(IsOneWay=true)]
        void DestroySearchSession(int sessionID);
        /// <summary>
        /// Changes a field value
        /// </summary>
        [OperationContract(IsOneWay=true)]
        void ModifyFieldValue(string table, string uri, string fieldName, string value);
        /// <summary>
        /// Same as with a single value, but multiple items and fields; gets converted into one transaction
        /// </summary>
        [OperationContract(IsOneWay=true)]
        void ModifyFieldValues(string table, string[] URIs, string[] fieldNames, string[][] values);

        /// <summary>
        /// Gets preview of the item. Finishes with either OnPreviewGenerated or OnPreviewFailed.
        /// </summary>
        [OperationContract(IsOneWay=true)]
        void GeneratePreview(string table, string uri);
        /// <summary>
        /// Keyed by URI alone, while GeneratePreview also takes the table. Being one-way, the call
        /// returns before the service has acted on it, so a preview may already have finished.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void CancelPreview(string uri);

        /// <summary>
        /// Acts on one session, so sessionID must come from CreateSearchSession and must not have
        /// been passed to DestroySearchSession. Being one-way, it reports no outcome to the caller.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void RemoveAllItems(int sessionID);

        /// <summary>
        /// Gets the most popular words from text columns specified
        /// </summary>
        [OperationContract(IsOneWay=true)]
        void GetTagCloud(int sessionID, int requestID, int words, int rows, SortColumn[] sortColumns, Column[] textColumns);

        /// <summary>
        /// Exports search results into a file
        /// </summary>
        [OperationContract(IsOneWay=true)]
        void ExportResults(ExportOptions options);
        /// <summary>
        /// Takes no arguments, so it cannot name a particular ExportResults call. It targets
        /// whatever export is in progress.
        /// </summary>
        [OperationContract(IsOneWay=true)]
        void CancelExportResults();

        /// <summary>
        /// Does search on a briefcase (scanner)
        /// </summary>
        [OperationContract(IsOneWay=true)]
        void BeginBrokeredSearch(string scannerName, string table, string accountName,
            SearchTerm[] searchTerms, SortColumn sortColumn, int start, int count);
        /// <summary>
        /// Identified by the same scannerName, table and accountName passed to BeginBrokeredSearch.
        /// The search terms are not needed to cancel.
        /// </summary>
        [OperationContract(IsOneWay=true)]
        void CancelBrokeredSearch(string scannerName, string table, string accountName);
        /// <summary>
        /// Starts a search on s scanner and generates results in a one single .xml. Replies with either
        /// OnExportResultsCompleted or OnExportFailed.
        /// </summary>
        [OperationContract(IsOneWay=true)]
        void BeginBrokeredSearchExport(string scannerName, string table, string accountName, BrokeredSearchExportOptions options);
        /// <summary>
        /// Counterpart of BeginBrokeredSearchExport, matched by the same scannerName, table and
        /// accountName.
        /// </summary>
        [OperationContract(IsOneWay=true)]
        void CancelBrokeredSearchExport(string scannerName, string table, string accountName);


        /// <summary>
        /// Forces replies with OnFieldStrings
        /// </summary>
        [OperationContract(IsOneWay=true)]
        void GetFieldStrings(int requestID, string table, string[] uris, Column[] fields);

        /// <summary>
        /// Begins enumeration of all selected items in an active session
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void BeginSelectionIteration(int sessionID, int requestID, string[] fields);
        /// <summary>
        /// Provides a bunch of items in the current iteration
        /// </summary>
        [OperationContract(IsOneWay=true)]
        void GetNextSelectedItems(int sessionID, int requestID, int count);
        /// <summary>
        /// Ends iteration
        /// </summary>
        [OperationContract(IsOneWay=true)]
        void EndSelectionIteration(int sessionID, int requestID);
        /// <summary>
        /// Serializes an item to a file
        /// </summary>
        [OperationContract(IsOneWay=true)]
        void Serialize(string table, string uri, string fileName);

        /// <summary>
        /// Applies a sequence of search terms to the selection of bunch of search result items in a session
        /// </summary>
        [OperationContract(IsOneWay=true)]
        void PartitionSelection(int sessionID, int requestID, SearchTerm[][] terms);

        /// <summary>
        /// Applies a PSA on selection (within the progenitor set)
        /// </summary>
        [OperationContract(IsOneWay=true)]
        void ApplyPSAOnSelection(int sessionID, int psaRequestID, TPSAFlags psaFlags, string plugin,
			string psaName, string[] psaParameters);

        /// <summary>
        /// Matches an ApplyPSAOnSelection call by sessionID and psaRequestID, together with plugin
        /// and psaName. IServicePSAProvider.CancelPSA is the plugin-side call, and it takes an
        /// operation ID instead.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void CancelPSA(int sessionID, int psaRequestID, string plugin, string psaName);

        /// <summary>
        /// One-way, so the client does not wait for shutdown to finish.
        /// </summary>
        [OperationContract(IsOneWay=true)]
        void Shutdown();
    }
}

namespace X1Service {
    /// <summary>
    /// Context of the execution of PSA
    /// </summary>
    public interface IPSAContext {
        /// <summary>
        /// Returns true if last progress report or result information indicates
        /// that the operation has been canceled
        /// </summary>
        bool Canceled { get; }
        /// <summary>
        /// Selected items
        /// </summary>
        IItemSelection ItemSelection { get; }
        /// <summary>
        /// Unique ID of the operation (instance of search the PSA applies to)
        /// </summary>
        int OperationID { get; }
        /// <summary>
        /// Writer to be used to modify database
        /// </summary>
        IIndexWriter Writer { get; }
        /// <summary>
        /// Reader to be used to carry out search(es) against database
        /// </summary>
        IIndexReader Reader { get; }
        /// <summary>
        /// Tables specified by the user for the PSA to operate on.
        /// The PSA should process TPSAFlag_SelectedItemsOnly flag itself - if it isn't set,
        /// a new selection may need to be made (this context object doesn't provide such a
        /// method though since there's no use for now)
        /// </summary>
        string[] Tables { get; }
        /// <summary>
        /// Tables to work with (for progenitor search). More than Tables for non-progenitor ones
        /// </summary>
        string[] AllTables { get; }
    
        /// <summary>
        /// Returns the schema of table specified (as registered by a scanner)
        /// </summary>
        IX1Schema GetTableSchema(string table);
        /// <summary>
        /// Returns the scanner (IX1Scanner) instance of table's scanner. They may come in handy
        /// to use PreviewProviders, ContentExportProviders, Serializers and other API of
        /// the information collection services behind the table
        /// </summary>
        IX1Scanner GetTableScanner(string table);
        /// <summary>
        /// Returns a provider that is able to export the item's content into a file, or null if none
        /// </summary>
        IContentExportProvider FindContentExportProvider(IIndexItem item);
        /// <summary>
        /// Reports PSA progress to the user. The optional detail string is a text message to be
        /// displayed after the percentage. Using it is recommended as it helps users to understand
        /// what's going on under the hood
        /// </summary>
        void ReportProgress(string phaseName, double progressPercent, string details = null);

        /// <summary>
        /// Allows to call another PSA from a PSA while allowing to fully customize its context.
        /// This helps to better reuse PSAs; for example, the "tag" PSA uses "rename" and "move"
        /// PSAs
        /// </summary>
        bool ExecSubPSA(string plugin, string psaName, string[] psaParameters, out string resultDescription);
    }
}

namespace BELDAFEN.Service
{
    /// <summary>
    /// Passed to IServicePSAProvider.ExecutePSA; long operations should poll Canceled.
    /// </summary>
    public interface IPSAContext
    {
        // true if the PSA operation has been cancelled
        bool Canceled { get; }

        // gets the list of selected items.
        IItemSelection ItemSelection { get; }

        // unique and unchanging for an instance of the service
        int OperationID { get; }

        // returns the writer for the service
        IIndexWriter Writer { get; }

        // returns the reader for the service
        IIndexReader Reader { get; }

        // the list of tables that are target of this search
        string[] Tables { get; }

        // access to every table in BELDAFEN
        string[] AllTables { get; }

        // gets the schema for the specified table
        IX1Schema GetTableSchema(string table);


        // returns the scanner of the specified table
        IX1Scanner GetTableScanner(string table);

        IContentExportProvider FindContentExportProvider(IIndexItem item);

        /// <summary>
        /// details defaults to null, and that default is compiled into callers.
        /// </summary>
        void ReportProgress(string phaseName, double progressPercent, string details = null);

        /// <summary>
        /// resultDescription is an out value, so it is assigned even when this returns false.
        /// </summary>
        bool ExecSubPSA(string plugin, string psaName, string[] psaParameters, out string resultDescription);
    }
}

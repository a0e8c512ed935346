namespace BELDAFEN.Service
{
    /// <summary>
    /// Every Query overload returns an IQueryResult, which is IDisposable; the caller owns it and
    /// must dispose it.
    /// </summary>
    public interface IIndexReader
    {
        // Queries one table and returns the result

        IQueryResult Query(string table, SearchTerm[] terms);

        // Queries multiple tables of a message type for specified terms, merging the results
        // with the specified merge columns.

        IQueryResult Query(string[] tables, SearchTerm[] terms, MergeColumn[] mergeColumns);

        // Queries all entries in a table where the field matches the term exactly, or contained a term that begins with the specified term

        IQueryResult Query(string table, X1QueryType queryType, string term, X1Field field);

        // Queries all entries in a table where the field matches the term exactly, or contained a term that begins with the specified term

        IQueryResult Query(string table, X1QueryType queryType, string term, string fieldName);

        // Finds an item based on tablename and URI

        IIndexItem FindItem(string table, string uri);

        /// <summary>
        /// Multi-table form of FindItem; the returned IIndexItem is IDisposable and owned by the
        /// caller.
        /// </summary>
        IIndexItem FindItem(string[] tables, string uri);

        // retrieves the total number of items in a table

        int GetTotalItemCount(string table);

        // returns counters that changes whenever the DB is modified

        long[] GetDBModifyVersions(string[] tables);

        // Gets the actual terms contained in a search, for highlighting
        // purposes.

        HighlightTerm[] GetHighlightTerms(string table, SearchTerm[] terms);
    }
}

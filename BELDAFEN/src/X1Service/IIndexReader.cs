/*
 * Declares read access to the index: queries over one or several tables, lookup of a single item
 * by URI, and per-table counts, modify versions and highlight terms.
 */
using System.Runtime.Serialization.Json;
using System.Runtime.CompilerServices;

namespace X1Service
{
    public interface IIndexReader
    {
        IQueryResult Query(string table, SearchTerm[] terms);
		IQueryResult Query(string[] tables, SearchTerm[] terms, MergeColumn[] mergeColumns);
		IQueryResult Query(string table, X1QueryType queryType, string term, X1Field field);
		IQueryResult Query(string table, X1QueryType queryType, string term, string fieldName);

		IIndexItem FindItem(string table, string uri);
        IIndexItem FindItem(string[] tables, string uri);
        
		int[] GetDBModifyVersions(string[] tables);
        HighlightTerm[] GetHighlightTerms(string table, SearchTerm[] terms);
        int GetTotalItemCount(string table);
    }
}

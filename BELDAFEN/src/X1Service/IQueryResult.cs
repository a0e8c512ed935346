/*
 * Declares a closeable, enumerable set of index items that can be scored, bookmarked, merged with
 * another result and asked for highlight terms.
 */
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization.Json;
using System.Runtime.CompilerServices;
using System.ServiceModel;

namespace X1Service
{
    public partial interface IQueryResult 
    {
        IEnumerator<IIndexItem> GetEnumerator();

		int Count { get; }

		void CalculateScores();

		HighlightTerm[] GetHighlightTerms();

		void SetBookmark();

		void ClearBookmark();

		void AddItems(IQueryResult result);

		bool IsClosed();

		void Close();
	}
}

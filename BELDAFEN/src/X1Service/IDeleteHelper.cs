/*
 * Declares a disposable tracker that marks query results unseen, clears items as they are seen and
 * lists what stays unseen.
 */
using System;
using System.Collections.Generic;

namespace X1Service
{
	public interface IDeleteHelper : IDisposable
    {
        void MarkAllItemsInResultAsUnseen(IQueryResult result);
        void MarkItemAsSeen(string uri);
        void MarkItemAsSeen(IIndexItem item);
		IEnumerable<string> UnseenItems();
	}
}

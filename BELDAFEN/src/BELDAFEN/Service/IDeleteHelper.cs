/*
 * Disposable helper, created per table by IIndexWriter.CreateDeleteHelper. It marks a query
 * result's items unseen, marks items seen by URI or item, and lists those still unseen.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace BELDAFEN.Service
{
    public interface IDeleteHelper : IDisposable
    {
        void MarkAllItemsInResultAsUnseen(IQueryResult result);

        void MarkItemAsSeen(string uri);

        void MarkItemAsSeen(IIndexItem item);

        IEnumerable<string> UnseenItems();
    }
}

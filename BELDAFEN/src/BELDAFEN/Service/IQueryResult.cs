using System;

namespace BELDAFEN.Service
{
    public interface IQueryResult : IDisposable
    {
        long UID { get; }

        /// <summary>
        /// Settable, unlike the other members here.
        /// </summary>
        bool ProgenitorSearch { get; set; }

        // returns an object that lists the items in the query
        IItemListHelper GetItemList();

        /// <summary>
        /// Sorted form of GetItemList; the returned helper is IDisposable and owned by the caller.
        /// </summary>
        IItemListHelper GetItemList(SortColumn[] sortColumns);

        // returns an item set of the items and in the index that matched the query

        IItemSet GetAllItems();

        // selects only matches that are also included in the specified query

        void AndWith(IQueryResult query);
    }
}

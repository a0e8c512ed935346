using System;

namespace X1Service {
    public partial interface IQueryResult : IDisposable {
        /// <summary>
        /// Returns unique session ID of this like accross restarts etc
        /// </summary>
        long UID { get; }

        /// <summary>
        /// Settable after the query exists, not only at creation.
        /// </summary>
        bool ProgenitorSearch { get; set; }

        /// <summary>
        /// Returns internal item list subject to lifetime of this query.
        /// </summary>
        IItemList GetItemList();

        /// <summary>
        /// Returns internal item list subject to lifetime of this query
        /// sorted by several columns
        /// </summary>
        IItemList GetItemList(SortColumn[] sortColumns);

        IItemSet GetAllItems();

        /// <summary>
        /// Intersects this result with another query's result, as IItemSet.AndWith does for sets.
        /// </summary>
        void AndWith(IQueryResult query);
    }
}

using System;

namespace X1Service {
    /// <summary>
    /// An updatable set of items
    /// </summary>
    public interface IItemSet : IDisposable {
        /// <summary>
        /// Table whose items the set holds. The indexer takes an item number, not a list position,
        /// so it answers membership rather than giving positional access.
        /// </summary>
        string Table { get; }
        /// <summary>
        /// Number of items in the set
        /// </summary>
        int Count { get; }
        /// <summary>
        /// Returns true if item with item number itemNum is in the set
        /// </summary>
        bool this[int itemNum] { get; }
        /// <summary>
        /// Clears the set (makes the set empty)
        /// </summary>
        void Clear();
        /// <summary>
        /// Adds item to the set
        /// </summary>
        void AddItem(IIndexItem item);
        /// <summary>
        /// Adds the range of items to the set
        /// </summary>
        void AddItemList(IItemList itemList, int offset, int count);
        /// <summary>
        /// Toggles item in the set
        /// </summary>
        void InvertItem(IIndexItem item);
        /// <summary>
        /// Intersects set with the another set given
        /// </summary>
        void AndWith(IItemSet set);
    }
}

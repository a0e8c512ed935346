using System;

namespace X1Service {
    /// <summary>
    /// Internal item list subject to database reader's lifetime
    /// </summary>
    public interface IItemList : IDisposable {
        /// <summary>
        /// Returns size of the list
        /// </summary>
        int Count { get; }
        /// <summary>
        /// Readonly indexer which provides IIndexItem by index (Count - 1 maximum)
        /// </summary>
        IIndexItem this[int index] { get; }
        /// <summary>
        /// Provides raw item number (identical to IndexItem.RawItemNum).
        /// In one list there should be either all indexed items or all non-indexed
        /// </summary>
        int GetRawItemNum(int index);
        /// <summary>
        /// Returns -1 if not found
        /// </summary>
        int IndexOf(IIndexItem itemNum);
        /// <summary>
        /// rows[start + i][col] data
        /// if tables != null, specifies which table each value is taken from
        /// (for multi-table merge columns or table name column)
        /// </summary>
        string[][] GetValues(int offset, int count, Column[] fields, string[] tables=null);
        /// <summary>
        /// Covers positions offset to offset + count - 1, within the same 0 to Count - 1 range as
        /// the indexer. The returned set is IDisposable, so the caller disposes it.
        /// </summary>
        IItemSet GetItems(int offset, int count);
    }
}

using System;

namespace BELDAFEN.Service
{
    /// <summary>
    /// Rows run from 0 to Count - 1. GetValues and GetItems take offset and count over those rows:
    /// offset 20 with count 10 covers rows 20 to 29.
    /// </summary>
    public interface IItemListHelper : IDisposable
    {
        // get the number of items in the list
        int Count { get; }

        // retrieves one item in the list by index
        IIndexItem this[int index] { get; }

        // called to determine the itemNum of the item at index. This allows us to avoid
        // invoking GetIndexItem for rows that we are not going to show.
        int GetRawItemNum(int index);

        // Returns the index of the specified item in the items, or -1
        int IndexOf(IIndexItem itemNum);

        // returns the value(s) in the specified fields of the items in the
        // specified tables in the ItemList rows.
        string[][] GetValues(int offset, int count, Column[] fields, string[] tables = null);

        // return a set of items
        IItemSet GetItems(int offset, int count);
    }
}

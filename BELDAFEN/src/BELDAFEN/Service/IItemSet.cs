using System;

namespace BELDAFEN.Service
{
    /// <summary>
    /// Holds item numbers of one table. The indexer takes an itemNum, not a position, and returns
    /// membership. AndWith keeps only common entries.
    /// </summary>
    public interface IItemSet : IDisposable
    {
        // Returns the table the ItemSet refers to

        string Table { get; }

        // the number of entries in the set

        int Count { get; }

        // retrieves one entry in the index by specifing an item number

        bool this[int itemNum] { get; }

        // clear the set of any entries

        void Clear();

        // add an item to the set

        void AddItem(IIndexItem item);

        // add a range of items from an item list

        void AddItemList(IItemListHelper itemList, int offset, int count);

        // inverts (for multiselect)

        void InvertItem(IIndexItem item);

        // and's this set with another

        void AndWith(IItemSet set);
    }
}

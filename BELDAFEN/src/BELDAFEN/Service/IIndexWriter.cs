namespace BELDAFEN.Service
{
    /// <summary>
    /// BeginLargeInsert and CreateDeleteHelper return IDisposable objects, so callers must dispose
    /// what these return.
    /// </summary>
    public interface IIndexWriter
    {
        // Insert a new item into the appropriate table of the index

        void Insert(IX1Item item);

        // This method behaves like insert, if the item is unique;
        // it checks for existance of a unique item first, so it is
        // slightly slower.

        bool UniqueInsert(IX1Item item);

        // begines inserting of a large item. The remainder is appended
        // through the returned object.

        ILargeInsert BeginLargeInsert(IX1Item item, X1Field largeField);

        // update an already existing item.

        void Update(IX1Item item);

        // Delete an item from an table

        void Delete(string table, string uri);

        // Delete all the items listed in the ItemSet

        void DeleteAll(IItemSet itemSet);

        // Modify a field of an item

        void SetFieldValue(string table, string fieldName, string uri, string value);

        // Modify fields of many items

        void SetFieldValues(string table, string[] fieldNames, string[] URIs, string[][] values);

        // erase all the items in the specified table

        void Erase(string table);

        // disposes the database of the table

        void DisposeDatabase(string table);

        // flushes pending changes of the table

        void Flush(string table);

        // create a "Delete" helper

        IDeleteHelper CreateDeleteHelper(string table);

        /// <summary>
        /// Turns any value into a string, matching how IIndexItem fields are always read back as
        /// strings.
        /// </summary>
        string GetFieldStringFromValue(object o);

        /// <summary>
        /// erased is an out flag, so implementations must set it, and callers learn from it whether
        /// registration erased anything.
        /// </summary>
        void RegisterSchema(IX1Schema schema, out bool erased);
    }
}

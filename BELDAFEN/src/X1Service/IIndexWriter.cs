namespace X1Service {
    /// <summary>
    /// Write side of the index. Insert, UniqueInsert and Update take the table from the item's
    /// schema, while the string-based methods name the table explicitly. The ILargeInsert returned
    /// by BeginLargeInsert is IDisposable, so the caller owns it and must end it. Per the contract,
    /// Flush closes inserting for that table. SetFieldValues does in one transaction what repeated
    /// SetFieldValue calls would do separately.
    /// </summary>
    public interface IIndexWriter {
        /// <summary>
        /// Inserts one item to the corresponding table.
        /// </summary>
        void Insert(IX1Item item);
        /// <summary>
        /// Inserts one item to the corresponding table only if unique on the unique field.
        /// Otherwise, inserts it with regular semantics.
        /// Is useful for large-content inserts that later may be interrupted.
        /// </summary>
        bool UniqueInsert(IX1Item item);

        /// <summary>
        /// Starts large-content insert for the item specified.
        /// Item's unique and other fields will be stored.
        /// The content to be accumulated will be large and will be specified
        /// by largeField. This content will be streamed and the only one field's
        /// content will be accumulated in memory
        /// </summary>
        ILargeInsert BeginLargeInsert(IX1Item item, X1Field largeField);

        /// <summary>
        /// Updates selected fields of the item specified and/or its links with other fields.
        /// Unique field values are used to find the item.
        /// </summary>
        void Update(IX1Item item);

        /// <summary>
        /// Deletes the item with the URI specified from the table.
        /// </summary>
        void Delete(string table, string uri);

        /// <summary>
        /// Deletes all items that are passed with iterator.
        /// </summary>
        void DeleteAll(IItemSet itemSet);

        /// <summary>
        /// Exchanges the field's value for the field that is found by unique field value
        /// </summary>
        void SetFieldValue(string table, string fieldName, string uri, string value);
        /// <summary>
        /// Transacts multiple updates
        /// </summary>
        void SetFieldValues(string table, string[] fieldNames, string[] URIs, string[][] values);


        /// <summary>
        /// Erases database from the directory specified.
        /// </summary>
        void Erase(string table);

        /// <summary>
        /// Finalizes the body and makes the updated index consistent and ready to use
        /// from several processes. No insert after this method's call is allowed.
        /// </summary>
        void Flush(string table);

        /// <summary>
        /// Creates the delete iterator (which consists of sequenced delete operations).
        /// </summary>
        IDeleteHelper CreateDeleteHelper(string table);

        /// <summary>
        /// Converts a given object to string form
        /// </summary>
        string GetFieldStringFromValue(object o);

        /// <summary>
        /// Checks schema version and performs BeginUpdate() if needed
        /// </summary>
        void RegisterSchema(IX1Schema schema, out bool erased);
    }
}

namespace X1Service {
    /// <summary>
    /// An item handed to IIndexWriter; its Schema decides which fields are read through
    /// GetFieldForIndexing.
    /// </summary>
    public interface IX1Item {
        /// <summary>
        /// Returns unique item URI
        /// </summary>
        string URI { get; }

        /// <summary>
        /// Returns item schema
        /// </summary>
        IX1Schema Schema { get; }

        /// <summary>
        /// Returns field value for the specified field
        /// </summary>
        object GetFieldForIndexing(X1Field f, out string sDifferentTextForStorage);
    }
}

using System;

namespace X1Service
{
    /// <summary>
    /// The interface for an item in the index.
    /// 
    /// The item contains fields, and links to other items.
    /// </summary>
    public interface IIndexItem : IDisposable
    {
        /// <summary>
        /// Returns the X1Table where this item is in.
        /// </summary>
        string Table { get; }

        /// <summary>
        /// Gets the BELDAFEN internal URI of this item.
        /// </summary>
        string URI { get; }
		
		/// <summary>
        /// Gets the item's number in the Items table.
        /// </summary>
        int ItemNum { get; }

        /// <summary>
        /// Gets a String value of a specific field.
        /// </summary>
        /// <param name="name">Name of the field: userid, path, name, Subject (for emails), FileType, etc. for items. sent, communications, etc for links.</param>
        string GetFieldValue(string name);

        /// <summary>
        /// Gets a String value of a specific field.
        /// </summary>
        /// <param name="field">BELDAFEN Field for this item</param>
        string GetFieldValue(X1Field field);

        /// <summary>
        /// Sets a String value of a specific field in the index. Does not save to the index, use X1IndexBase.SaveFile or PushFile.
        /// </summary>
        /// <param name="name">Name of the field: userid, path, name, Subject (for emails), FileType, etc. for items. sent, communications, etc for links.</param>
		/// <param name="value">Value to use. Use ESCAPE_DELAY if setting to a value to be delayed.</param>
		/// <param name="differentForIndexing">The value is different when indexing than when displaying.</param>
		/// <param name="forIndexing">Set only if _value_ is ESCAPE_DELAY to indicate what to set the field to when indexing is done</param>
        void SetFieldValue(string name, string value, bool differentForIndexing = false, string forIndexing = "");
    }
}

using System;

namespace BELDAFEN.Service
{
    /// <summary>
    /// Items are IDisposable, so holders should dispose them. The optional defaults of
    /// SetFieldValue are compiled into callers; changing them requires rebuilding callers.
    /// </summary>
    public interface IIndexItem : IDisposable
    {
        // returns the table name of the item

        string Table { get; }

        // returns the URI of the item

        string URI { get; }

        // returns the unique number of this item in it's table

        int ItemNum { get; }

        // retrieves a field of the specified name...always returns string types

        string GetFieldValue(string name);
        // retrieves a field of the specified X1Field type

        string GetFieldValue(X1Field field);

        // set a given field

        void SetFieldValue(string name, string value, bool differentForIndexing = false, string forIndexing = "");
    }
}

using System.Collections.Generic;

namespace BELDAFEN.Service
{
    // This interface describes a schema of fields that make up an item
    // table.

    public interface IX1Schema
    {
        // Returns the table name associated with the schema
        string Name { get; }

        // Returns the schema version.
        int Version { get; }

        // returns the URI field
        X1Field URIField { get; }

        // returns a list of active fields of this schema
        List<X1Field> Fields { get; }

        // returns the field of a specified name
        X1Field Find(string fieldName);

        // Returns the fields that make up the modify key of an item
        List<X1Field> ModifyKeyFields { get; }
    }
}

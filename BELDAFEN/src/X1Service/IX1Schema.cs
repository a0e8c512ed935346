using System;
using System.Collections.Generic;

namespace X1Service {
    /// <summary>
    /// BELDAFEN schema, which represents a set of indexed fields of items of some type
    /// </summary>
    public interface IX1Schema {
        /// <summary>
        /// Name of the schema
        /// </summary>
        string Name { get; }
        /// <summary>
        /// Version of the schema. The version should be incremented every time the schema is modified
        /// </summary>
        int Version { get; }
        /// <summary>
        /// Field that serves as item URI and DB's unique field
        /// </summary>
        X1Field URIField { get; }
        /// <summary>
        /// List of the fields in the schema
        /// </summary>
        List<X1Field> Fields { get; }
        /// <summary>
        /// Returns the field with the name specified
        /// </summary>
        X1Field Find(string fieldName);
        /// <summary>
        /// Lists all fields that should be reindexed and rescanned if some items are modified
        /// </summary>
        List<X1Field> ModifyKeyFields { get; }
    }
}

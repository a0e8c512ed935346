using System.Diagnostics;
using System.Runtime.Serialization;

namespace BELDAFEN.Service
{
    /// <summary>
    /// Used by IIndexReader.Query over several tables to present one combined column.
    /// </summary>
    [DataContract]
    [DebuggerDisplay("Name = {name}, columns: {columns.Length}")]
    public struct MergeColumn
    {
        // name of the merged column
        [DataMember]
        public string name;

        // columns ordered by priority
        [DataMember]
        public Column[] columns;
    }
}

using System.Diagnostics;
using System.Runtime.Serialization;

namespace BELDAFEN.Service
{
    [DataContract]
    [DebuggerDisplay("Table = {table}, Name = {name}, Direction = {direction}")]
    public struct SortColumn
    {
        [DataMember]
        public string table;
        [DataMember]
        public string name;
        [DataMember]
        public SortDirection direction;
    }
}

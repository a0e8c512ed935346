/*
 * Serializable description of one export column: its source table, field name, header text, field
 * data type and display format.
 */
using System.Runtime.Serialization;

namespace BELDAFEN.Service
{
    [DataContract]
    public struct ExportColumn
    {
        [DataMember]
        public string table;
        [DataMember]
        public string name;
        [DataMember]
        public string header;
        [DataMember]
        public X1FieldType dataType;
        [DataMember]
        public X1DisplayFormat displayFormat;
    }
}

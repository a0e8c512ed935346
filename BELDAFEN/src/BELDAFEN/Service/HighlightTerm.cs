using System;
using System.Runtime.Serialization;

namespace BELDAFEN.Service
{
    /// <summary>
    /// findType and color are raw Int32 values, so no enum or color type enters the contract.
    /// </summary>
    [Serializable, DataContract]
    public struct HighlightTerm
    {
        // HighlightFindType Enum
        [DataMember]
        public Int32 findType;

        // string to search with
        [DataMember]
        public string term;

        // color representing RGB
        [DataMember]
        public Int32 color;

        // The column name
        [DataMember]
        public string column;
    }
}

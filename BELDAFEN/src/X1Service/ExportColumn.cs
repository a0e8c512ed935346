/*
 * Serializable export column: a name paired with a format string.
 */
using System.Runtime.Serialization;

namespace X1Service
{
    [DataContract]
    public struct ExportColumn
    {
        [DataMember]
        public string name;

        [DataMember]
        public string formatString;
    }
}

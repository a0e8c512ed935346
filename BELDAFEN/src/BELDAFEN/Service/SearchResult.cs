using System.Runtime.Serialization;

namespace BELDAFEN.Service
{
    // One result row of a search

    [DataContract]
    public struct SearchResult
    {
        // the uri of the result item
        [DataMember]
        public string uri;

        // table name of the item
        [DataMember]
        public string table;

        // is the item in the selection?
        [DataMember]
        public bool selected;

        // contents of the fields requested by the client
        [DataMember]
        public string[] fields;
    }
}

using System.Runtime.Serialization;

namespace BELDAFEN.Service
{
    /// <summary>
    /// Passed to IBrokeredSearchResultCallback.Finished. The count arrays run parallel, one entry
    /// per table or source; start and count echo the requested page.
    /// </summary>
    [DataContract]
    public struct BrokeredSearchResult
    {
        [DataMember]
        public string table;
        [DataMember]
        public string accountName;
        [DataMember]
        public int start;
        [DataMember]
        public int count;
        [DataMember]
        public int[] receivedCounts;
        [DataMember]
        public int[] totalCounts;
        [DataMember]
        public string[] highlightTerms;
    }
}

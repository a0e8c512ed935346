using System.Runtime.Serialization;

namespace BELDAFEN.Service
{
    /// <summary>
    /// What IBrokeredSearch.Start searches for, and which page of results it returns.
    /// </summary>
    [DataContract]
    public struct BrokeredSearchOptions
    {
        [DataMember]
        public SearchTerm[] searchTerms;
        [DataMember]
        public string sortField;
        [DataMember]
        public SortDirection sortDirection;
        [DataMember]
        public int start;
        [DataMember]
        public int count;
    }
}

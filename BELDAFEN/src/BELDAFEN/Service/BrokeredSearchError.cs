using System.Runtime.Serialization;

namespace BELDAFEN.Service
{
    /// <summary>
    /// Passed to IBrokeredSearchResultCallback.Error.
    /// </summary>
    [DataContract]
    public struct BrokeredSearchError
    {
        [DataMember]
        public string error;
    }
}

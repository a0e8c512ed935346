/*
 * Serializable URI range plus a flag saying whether it is selected; UpdateSelectionRanges takes an
 * array of them.
 */
using System.Runtime.Serialization;

namespace BELDAFEN.Service
{
    [DataContract]
    public struct SelectionRangeInfo
    {
        [DataMember]
        public string startURI;

        [DataMember]
        public string endURI;

        [DataMember]
        public bool selected;
    }
}

/*
 * Serializable pairing of a word with an integer count.
 */
using System.Runtime.Serialization;

namespace BELDAFEN.Service
{
    [DataContract]
    public struct TagWord
    {
        [DataMember]
        public string word;

        [DataMember]
        public int count;
    }
}

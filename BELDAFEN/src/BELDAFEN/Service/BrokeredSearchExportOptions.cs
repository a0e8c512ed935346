/*
 * Serializable settings for a brokered search export. It holds the search terms, one sort field
 * and direction, the columns, the output file name and format, a delimiter that the field comment
 * limits to text format, and a progenitor flag.
 */
using System.Runtime.Serialization;

namespace BELDAFEN.Service
{
    [DataContract]
    public struct BrokeredSearchExportOptions
    {
        [DataMember]
        public SearchTerm[] searchTerms;
        [DataMember]
        public string sortField;
        [DataMember]
        public SortDirection sortDirection;
        [DataMember]
        public string[] columns;
        [DataMember]
        public string filename;
        [DataMember]
        public string delimiter; // only for text format
        [DataMember]
        public ExportFileFormat format;

        [DataMember]
        public bool isProgenitor;
    }
}

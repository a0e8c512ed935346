/*
 * Serializable settings passed to IX1SearchManager.ExportResults. They carry the tables and search
 * terms to query, the sort, export and merge columns, a progenitor-search switch, and the output
 * file name, format and delimiter.
 */
using System.Runtime.Serialization;

namespace BELDAFEN.Service
{
    [DataContract]
    public struct ExportOptions
    {
        [DataMember]
        public string[] tables;
        [DataMember]
        public SearchTerm[] searchTerms;
        [DataMember]
        public SortColumn[] sortColumns;
        [DataMember]
        public ExportColumn[] exportColumns;
        [DataMember]
        public MergeColumn[] mergeColumns;
        [DataMember]
        public bool progenitorSearch;
        [DataMember]
        public string filename;
        [DataMember]
        public string delimiter; // only for text format
        [DataMember]
        public ExportFileFormat format;
    }
}

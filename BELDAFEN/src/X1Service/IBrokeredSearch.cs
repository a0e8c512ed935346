/*
 * Declares a search and export service keyed by table and account name, which reports results,
 * progress and errors through a callback. Start, StartExport and their cancel calls identify a run
 * by the same table and account pair.
 */
using System.Runtime.Serialization;

namespace X1Service
{
	/// <summary>
	/// Serializable highlight rule: a term and a column, plus a numeric find type and colour.
	/// </summary>
	[DataContract]
	public struct HighlightTerm
	{
		[DataMember]
		public int findType;

		[DataMember]
		public string term;

		[DataMember]
		public int color;

		[DataMember]
		public string column;
	}

	public interface IBrokeredSearchResultCallback
	{
		/// <summary>
		/// start and count give the page being reported; the arrays hold the received and total
		/// figures.
		/// </summary>
		void Finished(string table, string accountName, int start, int count, int[] receivedCounts, int[] totalCounts, string[] highlightTerms);
		void Error(string error);
        void ExportProgress(string table, string accountName, int[] processedCounts, int[] totalCounts);
        void ExportFinished(string table, string accountName, int[] processedCounts, int[] totalCounts);
	}

	public interface IBrokeredSearch
	{
		void Start(string table, string accountName, SearchTerm[] searchTerms, string sortField, SortDirection sortDirection, int start, int count, IBrokeredSearchResultCallback searchResultCallback);
		void Cancel(string table, string accountName);

        void StartExport(string table, string accountName, BrokeredSearchExportOptions options, IBrokeredSearchResultCallback searchResultCallback);
        void CancelExport(string table, string accountName);
	}

	/// <summary>
	/// Serializable export settings: tables, filters, sort, export and merge columns, output file
	/// name, delimiter and file format.
	/// </summary>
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
		public string delimiter;

		[DataMember]
		public ExportFileFormat format;
	}
}

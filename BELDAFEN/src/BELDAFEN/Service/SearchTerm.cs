/*
 * Serializable search condition naming a table, a column and a term, with value equality over all
 * three strings.
 */
using System.Runtime.Serialization;
using System.Diagnostics;

namespace BELDAFEN.Service
{
	[DataContract]
	[DebuggerDisplay("Table = {table}, Name = {columnName}, Term = {term}")]
	public struct SearchTerm
	{
		[DataMember]
		public string table;

		[DataMember]
		public string columnName;

		[DataMember]
		public string term;

		/// <summary>
		/// Column and term become empty strings, not null, so this compares equal to a
		/// three-argument term with both left empty.
		/// </summary>
		public SearchTerm(string table)
		{
			this.table = table;
			columnName = "";
			term = "";
		}

		public SearchTerm(string table, string columnName, string term)
		{
			this.table = table;
			this.columnName = columnName;
			this.term = term;
		}

		public override bool Equals(object obj)
		{
			if (!(obj is SearchTerm))
			{
				return false;
			}

			SearchTerm other = (SearchTerm)obj;

			// String == compares ordinally and case-sensitively, and two null fields count as
			// equal.
			return other.table == this.table && other.columnName == this.columnName && other.term == this.term;
		}
	}
}

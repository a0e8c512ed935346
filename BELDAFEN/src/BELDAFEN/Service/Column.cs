/*
 * Serializable pair of public fields naming a table and a column, set together by the constructor.
 */
using System.Runtime.Serialization;
using System.Diagnostics;

namespace BELDAFEN.Service
{
	[DataContract]
	[DebuggerDisplay("Table = {table}, Name = {name}")]
	public struct Column
	{
		[DataMember]
		public string table;

		[DataMember]
		public string name;

		public Column(string table, string name)
		{
			this.table = table;
			this.name = name;
		}
	}
}

using System;
using System.IO;

namespace ICSharpCode.SharpZipLib.Zip
{
	/// <summary>
	/// Represents a source of data that can be dynamically provided when required.
	/// </summary>
	/// <example>This sample shows how a delegate could be created for dynamic data sources.
	/// <code>
	/// public Stream MyDynamicDataSourceDelegate(ZipEntry entry, string name)
	/// {
	///		// Return a stream suitable for or reading entry data or null
	///	}
	/// </code></example>
	/// <seealso cref="ZipFile.Update(string, ZipEntry, IDynamicDataSource)">Update(String, ZipEntry, IDynamicDataSource)</seealso>
	public interface IDynamicDataSource
	{
		/// <summary>
		/// Gets a <see cref="Stream">source</see> for the entry.
		/// </summary>
		/// <param name="entry">Entry to fetch data for.</param>
		/// <param name="name">A unique name for the data source.</param>
		/// <returns>Returns a stream for the required data source.</returns>
		Stream GetSource(ZipEntry entry, string name);
	}
}

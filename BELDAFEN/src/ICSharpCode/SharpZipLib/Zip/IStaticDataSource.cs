using System.IO;

namespace ICSharpCode.SharpZipLib.Zip
{
	/// <summary>
	/// This interface is used to provide the appropriate instance of <see cref="Stream"/>
	/// to read when adding files to an archive.
	/// </summary>
	/// <example>
	/// <code>
	/// class MyStaticSource : IStaticDataSource
	/// {
	///		public Stream GetSource()
	///		{
	///			Stream result = new MemoryStream(new byte[] { 1 });
	///			return result;
	///		}
	///	}
	/// </code>
	/// </example>
	/// <seealso cref="ZipFile.Update(string, ZipEntry, IStaticDataSource)">ZipFile.Updaate method</seealso>
	public interface IStaticDataSource
	{
		/// <summary>
		/// Get a source for an entry.
		/// </summary>
		/// <returns>Returns a <see cref="Stream"/> suitable for reading the entry data.</returns>
		Stream GetSource();
	}
}

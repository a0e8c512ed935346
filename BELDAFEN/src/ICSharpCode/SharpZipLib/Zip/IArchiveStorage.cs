using System.IO;

namespace ICSharpCode.SharpZipLib.Zip
{
	/// <summary>
	/// Defines facilities for data storage when updating Zip Archives.
	/// </summary>
	public interface IArchiveStorage
	{
		/// <summary>
		/// Gets a temporary output <see cref="Stream"/> for performing updates on.
		/// </summary>
		/// <returns>The temporary output stream.</returns>
		/// <remarks>
		/// Whether the stream is a file on disk; memory or another type is implementation
		/// dependent.
		/// </remarks>
		Stream GetTemporaryOutput();

		/// <summary>
		/// Converts a temporary <see cref="Stream"/> to its final form.
		/// </summary>
		/// <returns>Returns a <see cref="Stream"/> that can be used to read
		/// the final storage for the archive.</returns>
		Stream ConvertTemporaryToFinal();

		/// <summary>
		/// Make a temporary copy of the original archive.
		/// </summary>
		/// <param name="stream">Returns a <see cref="Stream"/> that can be used to read
		/// the final storage for the archive.</param>
		/// <returns>The temporary archive.</returns>
		Stream MakeTemporaryCopy(Stream stream);

		/// <summary>
		/// Return a stream suitable for performing direct updates on the original source.
		/// </summary>
		/// <param name="stream">The current stream.</param>
		/// <returns>A stream suitable for direct updating.</returns>
		/// <remarks>If this is not possible a <see cref="ZipException">ZipException</see> will be thrown.</remarks>
		Stream OpenForDirectUpdate(Stream stream);

		/// <summary>
		/// Disposes of this instance, freeing any resources/temporary data held.
		/// </summary>
		void Dispose();

		/// <summary>
		/// Get the <see cref="FileUpdateMode"/> to apply.
		/// </summary>
		FileUpdateMode UpdateMode { get; }
	}
}

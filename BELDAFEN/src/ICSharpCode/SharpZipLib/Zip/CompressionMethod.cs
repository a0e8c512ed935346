namespace ICSharpCode.SharpZipLib.Zip
{
	/// <summary>
	/// The possible values of <see cref="ZipEntry.CompressionMethod">compression method</see> used when creating an entry.
	/// </summary>
	/// <remarks>
	/// These differ from the values used in a <see cref="ZipEntry"/>
	/// </remarks>
	public enum CompressionMethod
	{
		/// <summary>
		/// No compression is being used.
		/// </summary>
		Stored = 0,

		/// <summary>
		/// Standard Zip compression is used.
		/// </summary>
		Deflated = 8,

		/// <summary>
		/// A special compression scheme that uses large dictionary sizes, hash table sizes, and special
		/// Huffman table.   Usually produces better compression ratios than deflate, at the expense of speed.
		/// Search for 'Deflate64 compression' for implementation hints.
		/// </summary>
		/// <remarks>
		/// The opposite direction "inflate64" is needed to support this variant since .NET's own
		/// deflate/inflate is restricted to strictly 32K dictionary size
		/// </remarks>
		/// <seealso cref="Compression.Inflater"/>
		Deflate64 = 9,

		/// <summary>
		/// BZip2 compression. Values here are explicit and sparse (0, 8, 9, 11, 99). Casting any
		/// other number gives an unnamed value, so check it with Enum.IsDefined first.
		/// </summary>
		BZip2     = 11,

		/// <summary>
		/// WinZip special for AES encryption.
		/// Check the version needed to extract is >= 5.1 when using this method.
		/// </summary>
		WinZipAES = 99
	}
}

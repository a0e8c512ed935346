namespace ICSharpCode.SharpZipLib.Zip
{
	/// <summary>
	/// Determines whether Zip64 extensions are included when creating a Zip file.
	/// </summary>
	/// <remarks>
	/// Zip64 extensions are disabled by default due to some archive manager
	/// applications not accepting the extended format.
	/// Zip64 extensions should only be enabled if needed due to file sizes or
	/// number of entries being too large, or if the archive will not be
	/// used by older applications.
	/// </remarks>
	public enum UseZip64
	{
		/// <summary>
		/// Zip64 extensions are never used.
		/// </summary>
		Off,

		/// <summary>
		/// Zip64 extensions are always used.
		/// </summary>
		On,

		/// <summary>
		/// Zip64 extensions are used when required by file size.
		/// </summary>
		/// <remarks>This option always implies checking if Zip64 is required by the size
		/// of a <see cref="ZipFile"/> being updated.  However, unless the file(s) being added are larger than 2GB
		/// its likely the output of the file will still be smaller than 4Gb (max size without Zip64); causing problems reading it
		/// with Microsoft's utilities and .NET (when it finds the Zip64 marker data).
		/// 
		/// Use of this value is not encouraged because of the possibility of overlooking 
		/// this problem and because its possible that in a future version it may be set default to <see cref="Off"/>
		/// </remarks>
		Dynamic,
	}
}

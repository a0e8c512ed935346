namespace ICSharpCode.SharpZipLib.Zip
{
	/// <summary>
	/// The way in which an archive is updated.
	/// </summary>
	public enum FileUpdateMode
	{
		/// <summary>
		/// Updates are applied to a temporary copy first.
		/// </summary>
		Safe,

		/// <summary>
		/// Updates are applied directly to the original source.
		/// </summary>
		Direct,
	}
}

namespace ICSharpCode.SharpZipLib.Core
{
	/// <summary>
	/// Scanning filters support filtering of names.
	/// </summary>
	public interface IScanFilter
	{
		/// <summary>
		/// Match a name according to filter rules.
		/// </summary>
		/// <param name="name">The name to check.</param>
		/// <returns>True if the name matches the filter; false if the name does not match.</returns>
		bool IsMatch(string name);
	}
}

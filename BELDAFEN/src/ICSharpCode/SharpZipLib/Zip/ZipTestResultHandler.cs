using System;

namespace ICSharpCode.SharpZipLib.Zip
{
	/// <summary>
	/// Delegate invoked during <see cref="ZipFile.TestArchive(bool, TestStrategy, ZipTestResultHandler)">testing archives</see>.
	/// </summary>
	public delegate void ZipTestResultHandler(TestStatus status, string message);
}

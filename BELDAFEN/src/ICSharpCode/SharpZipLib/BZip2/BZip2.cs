using System;
using System.IO;
using ICSharpCode.SharpZipLib.Core;

namespace ICSharpCode.SharpZipLib.BZip2
{
	/// <summary>
	/// This class is used to compress and decompress bzip2 streams.
	/// </summary>
	public static class BZip2
	{
		/// <summary>
		/// Decompress the <paramref name="inStream">input</paramref> writing 
		/// uncompressed data to the <paramref name="outStream">output</paramref> stream
		/// </summary>
		/// <param name="inStream">The readable stream containing data to decompress.</param>
		/// <param name="outStream">The output stream to receive the decompressed data.</param>
		/// <param name="isStreamOwner">Both streams are closed on completion if true.</param>
		public static void Decompress(Stream inStream, Stream outStream, bool isStreamOwner)
		{
			if (inStream == null || outStream == null) {
				throw new Exception("Null Stream");
			}
			
			try {
				using (BZip2InputStream bzipInput = new BZip2InputStream(inStream)) {
					// Must be set before the copy so disposal at the end of the using block
					// honours it.
					bzipInput.IsStreamOwner = isStreamOwner;
					StreamUtils.Copy(bzipInput, outStream, new byte[4096]);
				}
			}
			finally {
				// Only the output stream needs closing here: the input was wrapped with
				// IsStreamOwner set, so disposing the wrapper already closed it. Closing in
				// finally means both streams are released even when a corrupt stream makes the
				// copy throw.
				if (isStreamOwner) {
					// inStream is closed by the BZip2InputStream if stream owner
					outStream.Close();
				}
			}
		}
		
		/// <summary>
		/// Compress the <paramref name="inStream">input stream</paramref> sending 
		/// result data to <paramref name="outStream">output stream</paramref>
		/// </summary>
		/// <param name="inStream">The readable stream to compress.</param>
		/// <param name="outStream">The output stream to receive the compressed data.</param>
		/// <param name="isStreamOwner">Both streams are closed on completion if true.</param>
		/// <param name="level">Block size acts as compression level (1 to 9) with 9 giving the best compression.</param>
		public static void Compress(Stream inStream, Stream outStream, bool isStreamOwner, int level)
		{
			if (inStream == null || outStream == null) {
				throw new Exception("Null Stream");
			}
			
			try {
				// The level is passed straight to the output stream as its block size; no range
				// check happens in this method.
				using (BZip2OutputStream bzipOutput = new BZip2OutputStream(outStream, level)) {
					bzipOutput.IsStreamOwner = isStreamOwner;
					StreamUtils.Copy(inStream, bzipOutput, new byte[4096]);
				}
			}
			finally {
				// Mirror of Decompress: disposing the wrapper closes outStream when owning, so
				// only inStream is closed here, on failure too.
				if (isStreamOwner) {
					// outStream is closed by the BZip2OutputStream if stream owner
					inStream.Close();
				}
			}
		}
	}
}

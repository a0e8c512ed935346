using System.Runtime.InteropServices;

namespace Ionic.Zlib
{
    /// <summary>
    /// The compression mode used in a DeflateStream and ZLibStream.
    /// </summary>
    [ComVisibleAttribute(true)]
    public enum CompressionMode
    {
        /// <summary>
        /// Used to specify that the stream should compress the data.
        /// </summary>
        Compress = 0,

        /// <summary>
        /// Used to specify that the stream should decompress the data.
        /// </summary>
        Decompress = 1
    }
}

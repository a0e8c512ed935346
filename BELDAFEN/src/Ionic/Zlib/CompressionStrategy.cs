using System.Runtime.InteropServices;

namespace Ionic.Zlib
{
    /// <summary>
    /// Describes options for how the compression algorithm is tuned.
    /// </summary>
    [ComVisibleAttribute(true)]
    public enum CompressionStrategy
    {
        /// <summary>
        /// The default strategy is probably the best for normal data.
        /// </summary>
        Default,

        /// <summary>
        /// The <c>Filtered</c> strategy is intended to be used for data produced by a
        /// filter (or predictor).  By this definition, filtered data consists mostly of small
        /// values with a somewhat random distribution.  In this case, the compression algorithm
        /// is tuned to compress them better.
        /// </summary>
        Filtered,

        /// <summary>
        /// Use <c>HuffmanOnly</c> strategy to force Huffman encoding only (no match detection).
        /// </summary>
        HuffmanOnly
    }
}

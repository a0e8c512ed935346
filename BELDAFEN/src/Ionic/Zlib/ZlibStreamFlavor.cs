/*
 * Tags a stream's framing as ZLIB, DEFLATE or GZIP, with explicit values 1950 through 1952.
 */
namespace Ionic.Zlib
{
    internal enum ZlibStreamFlavor { ZLIB = 1950, DEFLATE = 1951, GZIP = 1952 }
}

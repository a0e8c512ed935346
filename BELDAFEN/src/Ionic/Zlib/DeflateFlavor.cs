/*
 * Internal kind of deflate processing: Store, Fast or Slow.
 */
namespace Ionic.Zlib
{
    internal enum DeflateFlavor
    {
        Store,
        Fast,
        Slow
    }
}

/*
 * Picks one of a file's atime, mtime or ctime timestamps.
 */
namespace Ionic
{
    internal enum WhichTime
    {
        atime,
        mtime,
        ctime,
    }
}

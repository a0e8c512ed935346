using System.Runtime.InteropServices;

namespace Ionic.Zip
{
    /// <summary>
    /// An enum indicating the source of the ZipEntry.
    /// </summary>
    [ComVisibleAttribute(true)]
    public enum ZipEntrySource
    {
        /// <summary> 
        /// Default value.  Invalid on a bonafide ZipEntry.
        /// </summary> 
        None = 0,

        /// <summary> 
        /// The entry data was read from a filesystem file, or a directory in the filesystem.
        /// </summary> 
        FileSystem,

        /// <summary> 
        /// The entry data was read from a stream.
        /// </summary> 
        Stream,

        /// <summary> 
        /// The file content was read from an open ZipFile instance.
        /// </summary> 
        ZipFile,

        /// <summary> 
        /// The file content was obtained via a WriteDelegate.
        /// </summary> 
        WriteDelegate,

        /// <summary> 
        /// The file content was obtained via an OpenDelegate.
        /// </summary> 
        JitStream,

        /// <summary> 
        /// The file content was read from a ZipOutputStream.
        /// </summary> 
        ZipOutputStream,
    }
}

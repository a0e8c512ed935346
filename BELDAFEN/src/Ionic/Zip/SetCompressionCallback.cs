using System.Runtime.InteropServices;
using Ionic.Zlib;

namespace Ionic.Zip
{
    /// <summary> 
    /// A pointer to a function used to set the compression level of an entry. 
    /// </summary>
    ///
    /// <remarks>
    /// <para>
    /// This delegate allows applications to specify how to set the 
    /// compression level on individual entries in the zip file, on a 
    /// per-filename basis.  
    /// </para>
    /// </remarks>
    [ComVisibleAttribute(true)]
    public delegate CompressionLevel SetCompressionCallback(string localFileName,
                                                            string fileNameInArchive);
}

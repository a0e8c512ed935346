using System.Runtime.InteropServices;

namespace Ionic.Zip
{
    /// <summary> 
    /// An enum that specifies the compression method to use in a zip archive. 
    /// </summary> 
    /// <remarks>
    /// <para>
    /// The <c>CompressionMethod</c> enumeration is generally not used directly by
    /// applications.  Only storing without compression and the Deflate compression
    /// method are available.
    /// </para>
    /// </remarks>
    [ComVisibleAttribute(true)]
    public enum CompressionMethod
    {
        /// <summary> 
        /// No compression at all.  For COM Interop, the value of this
        /// member is 0.  
        /// </summary> 
        None = 0,

        /// <summary> 
        /// DEFLATE, the compression method used in PKZIP 2.0.
        /// For COM Interop, the value of this member is 8.  
        /// </summary> 
        Deflate = 0x08,
    }
}

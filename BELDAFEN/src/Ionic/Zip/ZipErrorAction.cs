using System.Runtime.InteropServices;

namespace Ionic.Zip
{
    /// <summary>
    /// An enum that specifies the action to take when a
    ///  read or write error arises when using ZipFile.Read() and ZipFile.ExtractAll().
    /// </summary>
    /// 
    /// <remarks> 
    /// <para> When doing extraction or reading, errors can occur when that reading or
    ///  writing is happening, for example when reading a corrupted zip file. </para> 
    ///
    /// <para>
    /// This enum defines the actions that should be taken
    ///  when such an error arises.
    /// </para>
    ///
    /// </remarks>
    [ComVisibleAttribute(true)]
    public enum ZipErrorAction
    {
        /// <summary>
        /// Throw an exception.
        /// </summary>
        Throw,

        /// <summary>
        /// Skip the file or directory that encountered the error, and try to continue.
        /// </summary>
        Skip,

        /// <summary>
        /// Retry the operation that encountered the error.
        /// </summary>
        Retry,

        /// <summary>
        /// Invoke the error event.
        /// </summary>
        InvokeErrorEvent,
    }
}

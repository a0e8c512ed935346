using System.Runtime.InteropServices;

namespace Ionic.Zip
{
    /// <summary>
    /// Options for what to do when extracting a file from a zip archive would cause an
    /// existing file to get overwritten.
    /// </summary>
    [ComVisibleAttribute(true)]
    public enum ExtractExistingFileAction
    {
        /// <summary>
        /// Throw an exception when extraction would overwrite an existing file. 
        /// </summary>
        Throw,
        /// <summary>
        /// Overwrite an existing file silently.
        /// </summary>
        OverwriteSilently,
        /// <summary>
        /// Do not overwrite an existing file. 
        /// </summary>
        DoNotOverwrite,

        /// <summary>
        /// Invoke an ExtractProgress callback when extraction 
        /// would overwrite an existing file.  The application must 
        /// take an action in that ExtractProgress to specify an
        /// ExtractExistingFileAction;the action will then be used on 
        /// that entry.  
        /// </summary>
        InvokeExtractProgressEvent,
    }
}

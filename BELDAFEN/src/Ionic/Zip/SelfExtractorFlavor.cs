using System.Runtime.InteropServices;

namespace Ionic.Zip
{
    /// <summary>
    /// An enum that provides the various flavors of self-extractors that can be 
    /// produced by this library.
    /// </summary>
    [ComVisibleAttribute(true)]
    public enum SelfExtractorFlavor
    {
        /// <summary> 
        /// A self-extractor that will be run from the console or command line.  Typically the 
        /// user will use a cmd.exe prompt, or open up a DOS box and run the .exe. 
        /// </summary> 
        ConsoleApplication,

        /// <summary> 
        /// A self-extractor that presents a graphical user interface when it is executed. 
        /// </summary> 
        WinFormsApplication,
    }
}

using System.Runtime.InteropServices;

namespace Ionic.Zip
{
    /// <summary>
    /// An enum that indicates whether to use Zip64 extensions when saving a zip archive. 
    /// </summary>
    /// 
    /// <remarks>
    /// 
    /// <para>
    /// The Zip64 extensions provide support for significantly larger archives than the original PKWare
    /// Zip specification. They are not universally supported - Zip64 archives may not be readable by
    /// some tools.
    /// </para>
    /// 
    /// </remarks>
    ///
    /// <example>
    /// <para>
    ///   This example shows how to set the <c>UseZip64WhenSaving</c> property to always
    /// use ZIP64 when saving.
    /// </para>
    /// <code lang="VB">
    ///   Using output As New ZipFile
    ///       output.UseZip64WhenSaving = Zip64Option.Always
    ///       output.AddFiles(Directory.GetFiles(TopLevelDirectory), "files")
    ///       output.Save("MyFile.zip")
    ///   End Using
    /// </code>
    /// <code>
    ///   using(var output = new ZipFile())
    ///   {
    ///       output.UseZip64WhenSaving = Zip64Option.Always;
    ///       output.AddFiles(Directory.GetFiles(TopLevelDirectory), "files");
    ///       output.Save("MyFile.zip");
    ///   }
    /// </code>
    /// </example>
    [ComVisible(true)]
    public enum Zip64Option
    {
        /// <summary>
        /// The default behavior, which is the same as Never.
        /// </summary>
        Default = 0,
        /// <summary>
        /// Never use Zip64 extensions when writing zip archives.
        /// </summary>
        Never = 0,
        /// <summary>
        /// Use Zip64 extensions if the zipfile would otherwise exceed 0xFFFFFFFF bytes or having more than 0xFFFF entries.
        /// </summary>
        AsNecessary = 1,

        /// <summary>
        /// Always use Zip64 extensions when writing zip archives, even when unnecessary.
        /// </summary>
        Always,
    }
}

namespace Ionic.Zip
{
    /// <summary>
    /// Describes an option when adding a file, if a file or directory with the given name
    /// already exists in the archive.
    /// </summary>
    internal enum AddOrUpdateAction
    {
        /// <summary>
        /// When adding an entry that would duplicate an entry already existing in the
        /// ZipFile, add anyway, resulting in two entries in the ZipFile with the same name.
        /// </summary>
        AddOnly,

        /// <summary>
        /// When adding an entry that would duplicate an entry already existing in the
        /// ZipFile, Update the first matching entry whose name matches that given when
        /// calling the AddFile or AddItem method.
        /// </summary>
        AddOrUpdate,
    }
}

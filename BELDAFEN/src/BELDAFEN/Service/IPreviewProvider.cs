namespace BELDAFEN.Service
{
    /// <summary>
    /// Check CanPreview before GeneratePreview, which returns a file path.
    /// </summary>
    public interface IPreviewProvider
    {
        // returns whether the item can be previewed
        bool CanPreview(IIndexItem item);

        // exports a preview version of the item and returns a path to it
        string GeneratePreview(IIndexItem item, bool isForOpen);
    }
}

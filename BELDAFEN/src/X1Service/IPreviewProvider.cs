namespace X1Service {
    /// <summary>
    /// Reached through IX1Scanner.PreviewProviders. Callers check CanPreview first; GeneratePreview
    /// returns a path to an HTML file, not the HTML itself.
    /// </summary>
    public interface IPreviewProvider {
        /// <summary>
        /// Returns true if preview provider knows how to generate preview of the given item.
        /// </summary>
        /// <param name="item">Item to preview.</param>
        bool CanPreview(IIndexItem item);
        /// <summary>
        /// Generates html preview for the given item. Should either throw an exception or return a valid web page.
        /// </summary>
        /// <param name="item">Item to preview.</param>
        /// <returns>Path to html file.</returns>
        string GeneratePreview(IIndexItem item);
    }       
}

namespace BELDAFEN.Service
{
    // MHT indicates the item can be exported as MHT
    // PDF, similar to MHT, but as a PDF
    // None indicates a folder or an item that can't be exported easily
    // HTMLWithHeader - export the item as an HTML page with a header
    public enum ContentExportType
    {
        /// <summary>
        /// None is zero, so an unset value means not exportable.
        /// </summary>
        None,
        MHT,
        PDF,
        HTMLWithHeader
    }
}

namespace BELDAFEN.Service
{
    // The type of selection change
    public enum SelectionChangeType
    {
        /// <summary>
        /// Passed to UpdateSelection; startURI and endURI bound a SelectRange.
        /// </summary>
        SelectItem,
        ToggleItem,
        SelectRange,
        SelectAll,
        UnselectAll,
    }
}

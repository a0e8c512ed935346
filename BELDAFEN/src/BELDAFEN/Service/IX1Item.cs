namespace BELDAFEN.Service
{
    // Description of a data item that can be indexed

    public interface IX1Item
    {
        string URI { get; }
        IX1Schema Schema { get; }

        /// <summary>
        /// Always assigns the out text; the returned object is the value to index.
        /// </summary>
        object GetFieldForIndexing(X1Field f, out string sDifferentTextForStorage);
    }
}

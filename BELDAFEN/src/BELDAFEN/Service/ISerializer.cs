namespace BELDAFEN.Service
{
    // this interface places the raw content of an item in a file on local disk.

    public interface ISerializer
    {
        // returns whether the item can be serialized within this scanner
        bool Applies(IIndexItem item);

        // serializes the item to a file

        bool SerializeToFile(IIndexItem item, out string fileName, out bool isTemp);

        // serializes into specified file

        bool SerializeToFile(IIndexItem item, string fileName);
    }
}

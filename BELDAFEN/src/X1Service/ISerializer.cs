namespace X1Service {
    /// <summary>
    /// Used to serialize an indexed item to a format (normally, a file) that can be later deserialized
    /// </summary>
    public interface ISerializer {
        /// <summary>
        /// Returns true if the serializer is able to serialize the specified item
        /// (generally, based on the schema of the item)
        /// </summary>
        bool Applies(IIndexItem item);
        /// <summary>
        /// Serializes the item to a specified file.
        /// </summary>
        bool SerializeToFile(IIndexItem item, string fileName);
    }
}

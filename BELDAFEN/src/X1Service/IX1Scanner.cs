using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace X1Service {
    /// <summary>
    /// Unmanaged type for indexer plugin to generate an instance of
    /// </summary>
    public interface IX1Scanner {
        /// <summary>
        /// BELDAFEN calls Create() to create the managed object of this class. A scanner may register
        /// its schemas and provide preview providers, content export providers, and serializers
        /// to be used with items it indexes
        /// </summary>
        void Create(IIndexWriter writer, IIndexReader reader);

        /// <summary>
        /// Clears the whole scanner data storage. Scanner.ClearIndex should erase all indexed data
        /// and force all scanners to reindex all items
        /// </summary>
        void ClearIndex();

        /// <summary>
        /// Provides name of the scanner
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Query registered preview providers
        /// </summary>
        ICollection<IPreviewProvider> PreviewProviders { get; }
        /// <summary>
        /// Query content export providers
        /// </summary>
        ICollection<IContentExportProvider> ContentExportProviders { get; }
        /// <summary>
        /// Queries serializers
        /// </summary>
        ICollection<ISerializer> Serializers { get; }
        /// <summary>
        /// Queries brokered search engine
        /// </summary>
        IBrokeredSearch BrokeredSearch { get; }
        /// <summary>
        /// Queries scanner schemas
        /// </summary>
        System.Collections.Generic.IEnumerable<IX1Schema> Schemas { get; }
        /// <summary>
        /// Queries schedulable's of a scanner
        /// </summary>
        ObservableCollection<IX1Schedulable> Schedulables { get; }
        /// <summary>
        /// Provides DiscoveryProvider to a scanner
        /// </summary>
        void SetDiscoveryProvider(Contracts.IDiscoveryProvider discProvider);
    }
}

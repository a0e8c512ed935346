using System.Collections.Generic;
using System.Collections.ObjectModel;

using BELDAFEN.Service.Contracts;

namespace BELDAFEN.Service
{
    // This interface is the interface to a plugin implementing a scanner for BELDAFEN

    public interface IX1Scanner
    {
        /// <summary>
        /// Supplies the index writer, reader and service environment, which the members that touch
        /// the index depend on.
        /// </summary>
        void Create(IIndexWriter writer, IIndexReader reader, IServiceEnvironment serviceEnvironment);

        void ClearIndex();

        // Some reasonably unique name of the scanner
        string Name { get; }

        // returns a list of preview provides that can be queried.
        ICollection<IPreviewProvider> PreviewProviders { get; }

        ICollection<IContentExportProvider> ContentExportProviders { get; }

        ICollection<ISerializer> Serializers { get; }

        /// <summary>
        /// IX1SearchManager brokered calls reach this object by the scanner's Name.
        /// </summary>
        IBrokeredSearch BrokeredSearch { get; }

        // retrieves the table schemas that are supported by this scanner
        IEnumerable<IX1Schema> Schemas { get; }

        // retrieves the schedulables that make up this scanner.
        ObservableCollection<IX1Schedulable> Schedulables { get; }

        // set a discovery provider to be used to find content

        void SetDiscoveryProvider(IDiscoveryProvider discProvider);
    }
}

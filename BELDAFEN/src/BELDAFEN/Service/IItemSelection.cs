using System.Collections.Generic;

namespace BELDAFEN.Service
{
    // this interface encapsulates a selection of BELDAFEN index items.

    public interface IItemSelection : IEnumerable<IIndexItem>
    {
        // returns the count of items named in the selection.

        int Count { get; }
    }
}

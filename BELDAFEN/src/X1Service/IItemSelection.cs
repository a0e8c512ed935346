using System.Collections;
using System.Collections.Generic;

namespace X1Service {
    /// <summary>
    /// A read-only sorted list of all selected items
    /// </summary>
    public interface IItemSelection : IEnumerable<IIndexItem> {
        /// <summary>
        /// Number of items the enumeration yields.
        /// </summary>
        int Count { get; }
    }
}

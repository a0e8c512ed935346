using System;

namespace X1Service {
    /// <summary>
    /// Used to provide streaming content for large items
    /// </summary>
    public interface ILargeInsert : IDisposable {
        /// <summary>
        /// Adds content that will later be motized
        /// </summary>
        void AddMoreContent(string text);
        /// <summary>
        /// Ends a large insert begun by BeginLargeInsert without completing it.
        /// </summary>
        void Abort();
    }
}

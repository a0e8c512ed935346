using System;

namespace BELDAFEN.Service
{
    /// <summary>
    /// Returned by BeginLargeInsert. Call AddMoreContent repeatedly, call Abort on failure, then
    /// dispose.
    /// </summary>
    public interface ILargeInsert : IDisposable
    {
        // Adds additional parts of a large sequence

        void AddMoreContent(String text);

        // Abort the insert. Called when something goes wrong while sending
        // the large item

        void Abort();
    }
}

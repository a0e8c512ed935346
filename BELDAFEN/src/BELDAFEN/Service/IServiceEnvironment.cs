namespace BELDAFEN.Service
{
    // Small wrapper for information about the environment of the service.

    public interface IServiceEnvironment
    {
        // is the service in a virtual environment?
        bool VirtualMode { get; }

        // the name of the default Outlook profile
        string DefaultOutlookProfile { get; }

        string ExchangeServer { get; }

        string ExchangeUsername { get; }

        /// <summary>
        /// Below, a true AcquireIndexingSemaphore should be followed by ReleaseIndexingSemaphore
        /// with the same scanner name.
        /// </summary>
        int MobileToken { get; }

        // query whether able to obtain the indexing semaphore for the given scanner
        bool AcquireIndexingSemaphore(string scanner, bool initialScan);

        // indicate that the given scanner has completed
        void ReleaseIndexingSemaphore(string scanner);
    }
}

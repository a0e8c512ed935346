namespace BELDAFEN.Service
{
    /// <summary>
    /// ExecutePSA must assign resultDescription on every return. CancelPSA identifies the run by
    /// IPSAContext.OperationID and the PSA name.
    /// </summary>
    public interface IServicePSAProvider
    {
        // returns the plugin defining this provider
        string Plugin { get; }

        // returns a list of the supported PSAs that can be provided by objects exposing this interface
        string[] SupportedPSAs { get; }

        // executes the actual PSA operation
        bool ExecutePSA(string psaName, string[] psaParameters, IPSAContext psaContext,
            out string resultDescription);

        // cancels the current PSA operation with the specified ID
        void CancelPSA(int operationId, string psaName);
    }
}

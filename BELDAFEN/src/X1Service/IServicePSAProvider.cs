namespace X1Service {
    /// <summary>
    /// Plugin-side host of PSAs. Each name listed in SupportedPSAs is a valid psaName for
    /// ExecutePSA.
    /// </summary>
    public interface IServicePSAProvider {
        /// <summary>
        /// Name of the plugin that contains this PSA provider
        /// </summary>
        string Plugin { get; }
        /// <summary>
        /// Retrieves the list of PSAs that this provider supports
        /// </summary>
        string[] SupportedPSAs { get; }
        /// <summary>
        /// Executes psaName PSA with self IIndexReader, IIndexWriter
        /// and optional bunch of parameters. Parameters are intended to be either
        /// selected field names or constant like values. Better to be undestood per-PSA type
        /// Returns true if executed successfully. If resultDescription is non-null (?),
        /// optionally returns PSA result description.
        /// </summary>
        /// <param name="psaName">Name of the PSA to execute.</param>
        /// <param name="psaParameters">Optional parameter list to be passed to PSA. ('*' is recommended to indicate data columns selection.)</param>
        /// <param name="resultDescription">PSA execution results.</param>
        bool ExecutePSA(string psaName, string[] psaParameters, IPSAContext psaContext, out string resultDescription);
        /// <summary>
        /// operationId matches IPSAContext.OperationID of the context handed to ExecutePSA. It is
        /// needed together with psaName to pick out one run among several.
        /// </summary>
        void CancelPSA(int operationId, string psaName);
    }
}

/*
 * WCF service contract that callers use to start per-user indexing services on given mail server
 * credentials, take and release a per-user indexing semaphore, read machine status, disconnect
 * users and change limits.
 */
using System.ServiceModel;

namespace BELDAFEN.Service {
    /// <summary>
    /// Interface provided to start up a new indexing service
    /// </summary>
    [ServiceContract]
    public interface IX1MasterService {
        /// <summary>
        /// Success comes back as the return value, and the port and error text come back through
        /// out parameters.
        /// </summary>
        [OperationContract]
        bool SpawnService(out int port, out string error,
            string user, string password, string exchangeServer, string profileName);

        /// <summary>
        /// Keyed by user name, and matched by ReleaseIndexingSemaphore with the same user.
        /// </summary>
        [OperationContract]
        bool AcquireIndexingSemaphore(string user);

        [OperationContract]
        void ReleaseIndexingSemaphore(string user);

        [OperationContract]
        void GetStatus(out string[] users, out int physicalRAMInGB, out int cores, out int memoryUsage, out int CPUUsage);

        [OperationContract]
        void DisconnectUser(string user);

        [OperationContract]
        void UpdateConfig(int maxUsers, int scannerThrottle);
    }
}

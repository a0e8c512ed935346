/*
 * One-way calls the IX1Service contract makes back to its client: a heartbeat and changed
 * key-value pairs.
 */
using System.ServiceModel;

namespace BELDAFEN.Service
{
    // Callbacks of the IX1Service contract
    public interface IX1ServiceCallbacks
    {
        [OperationContract(IsOneWay = true)]
        void OnClientHeartbeat();

        [OperationContract(IsOneWay = true)]
        void OnValuesChanged(string[] keys, string[] values);
    }
}

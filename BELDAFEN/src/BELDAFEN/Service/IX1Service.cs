using System.ServiceModel;

namespace BELDAFEN.Service
{
    // Top service in BELDAFEN Desktop for control over scheduling, pausing,
    // shutting down BELDAFEN, etc.

    [ServiceContract(CallbackContract = typeof(IX1ServiceCallbacks))]
    public interface IX1Service
    {
        /// <summary>
        /// The only two-way operation here; callers block until it returns, unlike the one-way
        /// calls below.
        /// </summary>
        [OperationContract]
        void Connect();

        [OperationContract(IsOneWay = true)]
        void Disconnect(bool shutdown);

        [OperationContract(IsOneWay = true)]
        void Shutdown();

        [OperationContract(IsOneWay = true)]
        void UpdateCacheValues(string[] keys, string[] values);
    }
}

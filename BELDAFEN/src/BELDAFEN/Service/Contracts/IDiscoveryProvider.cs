namespace BELDAFEN.Service.Contracts
{
    /// <summary>
    /// Handed to a scanner through IX1Scanner.SetDiscoveryProvider.
    /// </summary>
    public interface IDiscoveryProvider
    {
    }
}

namespace BELDAFEN.Service
{
    /// <summary>
    /// Callback contract of IX1SearchManager.
    /// </summary>
    public interface IX1SearchManagerCallbacks
    {
    }
}

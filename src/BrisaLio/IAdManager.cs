namespace BrisaLio
{
    /// <summary>
    /// An ad mediation manager. HeyZapManager implements it; nothing calls through it yet.
    /// </summary>
    public interface IAdManager
    {
    }
}

namespace BrisaLio
{
    /// <summary>
    /// Called once after a rewarded video has been watched to the end.
    /// </summary>
    public delegate void RewardEventHandler();
}

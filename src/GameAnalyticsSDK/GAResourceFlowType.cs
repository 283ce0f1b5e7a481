namespace GameAnalyticsSDK
{
    /// <summary>
    /// Resource flow direction: Source gains a resource, Sink spends it.
    /// </summary>
    public enum GAResourceFlowType
    {
        // Fields
        Source = 1,
        Sink = 2
    }
}

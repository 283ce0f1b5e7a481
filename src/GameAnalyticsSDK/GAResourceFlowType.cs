/*
 * Resource flow directions, with Source as 1 and Sink as 2.
 */
namespace GameAnalyticsSDK
{
    public enum GAResourceFlowType
    {
        Source = 1,
        Sink = 2
    }
}

/*
 * Progression event states, numbered Start 1, Complete 2 and Fail 3.
 */
namespace GameAnalyticsSDK
{
    public enum GAProgressionStatus
    {
        Start = 1,
        Complete = 2,
        Fail = 3
    }
}

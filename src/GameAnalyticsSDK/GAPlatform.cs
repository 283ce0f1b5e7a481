/*
 * Platform values, where None is 0, iOS is 1 and Android is 2.
 */
namespace GameAnalyticsSDK
{
    public enum GAPlatform
    {
        None = 0,
        iOS = 1,
        Android = 2
    }
}

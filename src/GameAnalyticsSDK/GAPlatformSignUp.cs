/*
 * Sign-up platform values, numbered from zero: iOS is 0 and Android is 1.
 */
namespace GameAnalyticsSDK
{
    public enum GAPlatformSignUp
    {
        iOS = 0,
        Android = 1
    }
}

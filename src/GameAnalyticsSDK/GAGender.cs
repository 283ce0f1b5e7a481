/*
 * Gender values, with Male as 1 and Female as 2.
 */
namespace GameAnalyticsSDK
{
    public enum GAGender
    {
        Male = 1,
        Female = 2
    }
}

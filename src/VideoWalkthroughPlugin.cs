/*
 * Opens a video walkthrough for a URL through an Android Java plugin, passing it the current Unity
 * activity.
 */
using UnityEngine;

public class VideoWalkthroughPlugin
{
    public static void Show(string url)
    {
        // Any exception from the Java bridge is logged and not rethrown, so the caller carries on.
        try
        {
            AndroidJavaClass playerClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject activity = playerClass.GetStatic<AndroidJavaObject>("currentActivity");
            AndroidJavaClass pluginClass = new AndroidJavaClass("com.cysario.walkthrough.VideoWalkthroughPlugin");
            pluginClass.CallStatic("ShowWalkthrough", activity, url);
        }
        catch (System.Exception exception)
        {
            Debug.LogError(exception);
        }
    }
}

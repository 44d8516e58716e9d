// Stand-in for the AppsFlyer analytics SDK for Unity (not rebuilt): events are only logged, nothing leaves this machine.
using UnityEngine;

public class AppsFlyer
{
    public static void trackEvent(string eventName, string eventValue)
    {
        Debug.Log("[AppsFlyer stand-in] " + eventName + " = " + eventValue);
    }
}

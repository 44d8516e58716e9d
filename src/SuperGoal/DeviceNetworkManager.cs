/*
 * Polls the device's internet reachability on a timer and, for Wi-Fi or carrier data connections,
 * asks a native Android Java class for a signal strength, exposing the last network type and
 * strength as read-only properties. Start creates the Java object and then schedules
 * UpdateNetworkStatus to run after 1 second and every 10 seconds. Both signal queries go through
 * CallStatic, which turns any Java-side exception into -1.
 */
using UnityEngine;
using System.IO;
using SuperGoal;
using System.Net.NetworkInformation;
using System;

namespace SuperGoal
{
public class DeviceNetworkManager : MonoBehaviour
{

    #region Path Setting
    private static string classPath = "com.soltevia.supergoal";
    #endregion

    /// <summary>
    /// Holds -1 before the first poll or after a failed Java call, and -2 while the device is not
    /// reachable.
    /// </summary>
    private int singalStrength = -1;
    private NetworkReachability currentNetType;
    /// <summary>
    /// Static, so every instance shares it and each Start replaces it.
    /// </summary>
    static AndroidJavaObject javaObject;

    public int SignalStrength
    {
        get { return singalStrength; }
    }

    public NetworkReachability CurrentNetType
    {
        get
        {
            return currentNetType;
        }
    }

    void Start()
    {
        InitJavaObject("DeviceNetwork");
		// Scheduled by method name, so renaming UpdateNetworkStatus stops the polling without a
		// compile error.
		InvokeRepeating("UpdateNetworkStatus", 1f, 10f);
    }

	void UpdateNetworkStatus ()
	{
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            // currentNetType is left at its previous value here.
            singalStrength = -2;
        }
        else if (Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork)
        {
            currentNetType = NetworkReachability.ReachableViaLocalAreaNetwork;
            singalStrength = GetWifiSignalStrength();
        }
        else if (Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork)
        {
            currentNetType = NetworkReachability.ReachableViaCarrierDataNetwork;
            singalStrength = GetTeleSignalStrength();
        }
    }

    void InitJavaObject(string className)
    {
        // With "DeviceNetwork" this builds classPath followed by ".DeviceNetwork".
        javaObject = new AndroidJavaObject(string.Format("{0}.{1}", classPath, className));
    }

    static int CallStatic(string methodName, params object[] args)
    {
        int result = -1;
        try
        {
            // If javaObject was never created, the resulting exception is caught as well and -1 is
            // returned.
            result = javaObject.CallStatic<int>(methodName, args);
        }
        catch(Exception e)
        {
            CustomDebug.DebugLogError (e.Message);
        }
        return result;

    }


    static int GetWifiSignalStrength()
    {
        return CallStatic("GetWifiSignalStrength");
    }

    static int GetTeleSignalStrength()
    {
        return CallStatic("GetTeleSignalStrength");
    }
}
}

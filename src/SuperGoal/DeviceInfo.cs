using UnityEngine;
using SuperGoal;
using System;
using System.Net.NetworkInformation;
using XLua;


namespace SuperGoal
{
[Hotfix]
public class DeviceInfo
{
	static string uuid;
    static string deviceNetwork;
    public static string UUIDAdd = string.Empty;
    public static string UUID
    {
		get{
            return uuid;
		}
		set{
            uuid = value;
		}
	}

	public static string DeviceNetwork {
		get {
			return deviceNetwork;
		}

		set {
			deviceNetwork = value;
		}
	}

	public static void GetDeviceUDID()
	{
	   if(Application.platform == RuntimePlatform.IPhonePlayer){
        }
        else
        {
#if UNITY_ANDROID || UNITY_IOS
            UUID = UnityEngine.SystemInfo.deviceUniqueIdentifier;
#else
            UUID = UnityEngine.SystemInfo.deviceUniqueIdentifier;
#endif

        }   
    }

	public static DRAROVO.GoalOn.Frontend.Protocol.UserDeviceInfo GetUserDeviceInfo()
	{
        int deUsVirtuModel = 0;
        int deUsCPUArch = 0;
        int deUsVIN = 0;
        if (!string.IsNullOrEmpty(Const.SimulatorCheckResult))
        {
            string[] envInfos = Const.SimulatorCheckResult.Split(new char[] { '_' });
            if (envInfos != null)
            {
                if (envInfos.Length > 0)
                {
                    if (envInfos.Length >= 3)
                    {
                        deUsVirtuModel = Int32.Parse(envInfos[0]);
                        deUsCPUArch = Int32.Parse(envInfos[1]);
                        deUsVIN = Int32.Parse(envInfos[2]);
                    }
                    else if (envInfos.Length >= 2)
                    {
                        deUsVirtuModel = Int32.Parse(envInfos[0]);
                        deUsCPUArch = Int32.Parse(envInfos[1]);
                    }
                    else 
                    {
                        deUsVirtuModel = Int32.Parse(envInfos[0]);
                    }
                }
            }
        }
        var deviceinfo = new DRAROVO.GoalOn.Frontend.Protocol.UserDeviceInfo()
        {
            DeviceUniqueIdentifier = UUID + "",
			DeviceModel = UnityEngine.SystemInfo.deviceModel,
			DeviceName = UnityEngine.SystemInfo.deviceName,
			DeviceType = UnityEngine.SystemInfo.deviceType.ToString(),
			OperatingSystem = UnityEngine.SystemInfo.operatingSystem,
			ProcessorCount = UnityEngine.SystemInfo.processorCount.ToString(),
			ProcessorType = UnityEngine.SystemInfo.processorType,
			SystemMemorySize = UnityEngine.SystemInfo.systemMemorySize.ToString(),
			GraphicsDeviceName = UnityEngine.SystemInfo.graphicsDeviceName,
			GraphicsDeviceType = UnityEngine.SystemInfo.graphicsDeviceType.ToString(),
			GraphicsDeviceVendor = UnityEngine.SystemInfo.graphicsDeviceVendor,
			GraphicsDeviceVersion = UnityEngine.SystemInfo.graphicsDeviceVersion,
			GraphicsMemorySize = UnityEngine.SystemInfo.graphicsMemorySize.ToString(),
			SupportsAccelerometer = UnityEngine.SystemInfo.supportsAccelerometer,
			SupportsGyroscope = UnityEngine.SystemInfo.supportsGyroscope,
			SupportsLocationService = UnityEngine.SystemInfo.supportsLocationService,
            SupportsVibration = UnityEngine.SystemInfo.supportsVibration,
            DeviceVirtualizeModel = deUsVirtuModel,
            DeviceCPUArchitecture = deUsCPUArch,
            DeviceVirtualizeIndexNumber = deUsVIN,
		};
		return deviceinfo;
	}

	public static void GetDeviceNetWork()
	{
		if(Application.platform == RuntimePlatform.IPhonePlayer){
		}

	}
	public static string GetIosIdfa(){
		return string.Empty;
	}
}
}

using UnityEngine;

public class BundleInfoManager : MonoBehaviour
{
	public static string GetVersionCode()
	{
		#if UNITY_ANDROID

		using (AndroidJavaClass javaClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		{
			using (AndroidJavaObject activity = javaClass.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				using (AndroidJavaObject packageManager = activity.Call<AndroidJavaObject>("getPackageManager"))
				{
					using(AndroidJavaClass inner = new AndroidJavaClass("android.content.pm.PackageManager"))
					{
						using( AndroidJavaObject packageInfo = packageManager.Call<AndroidJavaObject>("getPackageInfo", activity.Call<string>("getPackageName"), inner.GetStatic<int>("GET_META_DATA")))
						{
							return packageInfo.Get<int>("versionCode") + "";
						}
					}
				}
			}
		}
		#else
		return "";
		#endif
	}

	public static string GetVersionName()
	{
		#if UNITY_ANDROID

		using (AndroidJavaClass javaClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		{
			using (AndroidJavaObject activity = javaClass.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				using (AndroidJavaObject packageManager = activity.Call<AndroidJavaObject>("getPackageManager"))
				{
					using(AndroidJavaClass inner = new AndroidJavaClass("android.content.pm.PackageManager"))
					{
						using( AndroidJavaObject packageInfo = packageManager.Call<AndroidJavaObject>("getPackageInfo", activity.Call<string>("getPackageName"), inner.GetStatic<int>("GET_META_DATA")))
						{
							return packageInfo.Get<string>("versionName");
						}
					}
				}
			}
		}
		#else
		return "";
		#endif
	}

    public static string GetIdentifier()
    {
		#if UNITY_ANDROID

		using (AndroidJavaClass javaClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		{
			using (AndroidJavaObject activity = javaClass.GetStatic<AndroidJavaObject>("currentActivity"))
			{	
				return activity.Call<string>("getPackageName");
			}
		}
		#else
		return "";
		#endif
    }
}

/*
 * Bridges Unity to a Java analytics wrapper class on Android through JNI. Awake launches the
 * wrapper with the current Android activity and an ID chosen by amazonBuild, then sets the static
 * isStarted flag. Each static send method checks that flag, looks up the wrapper class and the
 * activity again, and forwards its arguments to the Java static method of the same name. The send
 * methods therefore expect this component's Awake to have run first in the scene.
 */
using UnityEngine;

public class AnalyticsManagerController : MonoBehaviour {

	// アナリティック用IDを保持する
	public string amazonId;
	/// <summary>
	/// When true, Awake launches with amazonId instead of analyticsId.
	/// </summary>
	public bool amazonBuild;
	public string analyticsId = "YOUR_ANALYTICS_ID";
	public string iosAnalyticsId = "YOUR_IOS_ANALYTICS_ID";

	/// <summary>
	/// SDKが呼ばれたかどうか
	/// </summary>
	public static bool isStarted = false;
	
	// Use this for initialization
	void Awake () {

		// AndroidJavaClass and currentActivity resolve only on an Android player; the activity is
		// passed as the context of every wrapper call.
		AndroidJavaClass analyticsWrapper = new AndroidJavaClass("com.ixdalix.analyticswrapper.GoogleAnalyticsAndroidWrapper");

		AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject context = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");

		if(amazonBuild) {
			analyticsWrapper.CallStatic( "Launch", context, amazonId);

		}else {
			analyticsWrapper.CallStatic( "Launch", context, analyticsId);
		}

		// Set only after Launch returns; every static method below reads it.
		isStarted = true;
	}

	// 画面名を渡す
	public static void ShowScreen(string name) {

		// A missing launch only produces a log entry here; the wrapper call below still runs.
		if( !isStarted ) {
			Debug.LogError("isStarted is false");

		}

		AndroidJavaClass analyticsWrapper = new AndroidJavaClass("com.ixdalix.analyticswrapper.GoogleAnalyticsAndroidWrapper");

		AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject context = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
		analyticsWrapper.CallStatic( "ShowScreen", context, name);

	}

	// カスタムメトリックを送る　indexは送ったものに対して分析する用途なので重複してはいけない。
	public static void SetCustomDimension(int index, string name) {

		if( !isStarted ) {
			Debug.LogError("isStarted is false");
			
		}

		AndroidJavaClass analyticsWrapper = new AndroidJavaClass("com.ixdalix.analyticswrapper.GoogleAnalyticsAndroidWrapper");
		
		AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject context = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
		analyticsWrapper.CallStatic( "SetCustomDimension", context, index, name);	

	}

	// 数値を送る
	public static void SetCustomMetric(int index, int count) {

		if( !isStarted ) {
			Debug.LogError("isStarted is false");
			
		}
		
		AndroidJavaClass analyticsWrapper = new AndroidJavaClass("com.ixdalix.analyticswrapper.GoogleAnalyticsAndroidWrapper");
		
		AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject context = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
		analyticsWrapper.CallStatic( "SetCustomMetric", context, index, count);	

	}

	/// <summary>
	/// Like SendEvent, but it also passes a numeric value as a long.
	/// </summary>
	public static void SendEventValue(string category, string action, string label, long value) {
		if( !isStarted ) {
			Debug.LogError("isStarted is false");
			
		}

		AndroidJavaClass analyticsWrapper = new AndroidJavaClass("com.ixdalix.analyticswrapper.GoogleAnalyticsAndroidWrapper");
		
		AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject context = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
		analyticsWrapper.CallStatic( "SendEventValue", context, category, action, label, value);		

	}

	public static void SendEvent(string category, string action, string label) {
		
		if( !isStarted ) {
			Debug.LogError("isStarted is false");
			
		}
		
		AndroidJavaClass analyticsWrapper = new AndroidJavaClass("com.ixdalix.analyticswrapper.GoogleAnalyticsAndroidWrapper");
		
		AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject context = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
		analyticsWrapper.CallStatic( "SendEvent", context, category, action, label);		
		
	}

}

using UnityEngine;

/// <summary>
/// Sends this GameObject's name as the screen name, so the object must be named after its screen.
/// </summary>
public class AnaliticsScreen : MonoBehaviour {
	// Use this for initialization
	void Start () {

		//analyticsScreenNameに対応した文字列を渡す。
		AnalyticsManagerController.ShowScreen(gameObject.name);
	}
}

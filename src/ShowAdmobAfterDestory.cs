using UnityEngine;

/// <summary>
/// Hides the banner when this object starts.
/// </summary>
public class ShowAdmobAfterDestory : MonoBehaviour {
		
	// Use this for initialization
	void Start () {
		AdsManager.Instance.Hide();
	}	
	
	void Destory() {
		AdsManager.Instance.Show();
	}
}

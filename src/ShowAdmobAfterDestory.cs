using UnityEngine;

/// <summary>
/// Hides the banner when this object starts and, in the free version, shows it again when the
/// object is destroyed.
/// </summary>
public class ShowAdmobAfterDestory : MonoBehaviour {
		
	// Use this for initialization
	void Start () {
		AdsManager.Instance.Hide();
	}	
	
	void OnDestroy() {
		if (GenreManager.GetInst().isFreeVersion) {
			AdsManager.Instance.Show();
		}
	}
}

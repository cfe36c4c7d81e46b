using UnityEngine;

/// <summary>
/// Shows the banner when this object starts, through the AdsManager in the scene.
/// </summary>
public class ShowAdmob : MonoBehaviour {
		
	// Use this for initialization
	void Start () {
		AdsManager.Instance.Show();
	}	
}

/*
 * On click, activates the assigned objPaidVer object and does nothing else.
 */
using UnityEngine;

public class LockedGenreController : MonoBehaviour {
	
	public GameObject objPaidVer;

	void OnClick () {
		objPaidVer.SetActive (true);
	}
}

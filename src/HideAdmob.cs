/*
 * Hides ads through the shared AdsManager instance when this component starts.
 */
using UnityEngine;

public class HideAdmob : MonoBehaviour
{
	void Start ()
	{
		SingletonMonoBehaviour<AdsManager>.Instance.Hide();		
	}
}

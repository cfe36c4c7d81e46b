/*
 * Keeps an inspector reference to a button object; Start is empty.
 */
using UnityEngine;

public class ButtonShake : MonoBehaviour
{
	public GameObject objButtonShake;
	void Start()
	{	
	}
}

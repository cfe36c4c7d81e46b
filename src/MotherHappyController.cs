/*
 * When it wakes, stores its object as GameManager's happy-panda object.
 */
using UnityEngine;

public class MotherHappyController : MonoBehaviour
{
	void Awake()
	{
		GameManager.GetInst().objPandaHappy = gameObject;
	}
}

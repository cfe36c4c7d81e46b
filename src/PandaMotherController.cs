/*
 * When it wakes, stores its object as GameManager's mother-panda object.
 */
using UnityEngine;

public class PandaMotherController : MonoBehaviour
{
	void Awake()
	{
		GameManager.GetInst().objPandaMother = gameObject;
	}

}

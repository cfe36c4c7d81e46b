/*
 * When it wakes, stores its object as GameManager's winning-panda object.
 */
using UnityEngine;

public class PandaWinController : MonoBehaviour
{
	void Awake()
	{
		GameManager.GetInst().objPandaWin = gameObject;
	}
}

/*
 * When it wakes, stores the sitting panda object in GameManager.
 */
using UnityEngine;

public class PracticeController : MonoBehaviour
{
	public GameObject objPandaSit;
	void Awake()
	{
		GameManager.GetInst().objPandaSit = objPandaSit;
	}	
}

/*
 * Exposes one GameObject field, objBlock, for assignment in the Inspector.
 */
using UnityEngine;

public class BlockController : MonoBehaviour 
{
	public GameObject objBlock;

	void Awake () 
	{
	}
		


}

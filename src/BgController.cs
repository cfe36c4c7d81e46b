/*
 * Sets the background sprite in Start to bgUseGenre[bgUSE + stageUse], e.g. 3 + 1 gives sprite 4.
 */
using UnityEngine;

public class BgController : MonoBehaviour 
{
	public Sprite[] bgUseGenre = new Sprite[9];


	void Start () 
	{
		gameObject.GetComponent<SpriteRenderer>().sprite = bgUseGenre[GenreManager.GetInst().bgUSE + GameManager.GetInst().stageUse];
	}

}

/*
 * Switches the archive between the correct and wrong lists. Each handler redraws the chosen list
 * from its first page and sets isCorrect, so PageController pages that list. It highlights the
 * chosen tab's background and gives the chosen tab a zero-size collider and the other a 231×88
 * collider, so only the unselected tab takes clicks.
 */
using UnityEngine;

public class WrongCorrectController : MonoBehaviour 
{
	public GameObject objWrong;
	public GameObject objCorrect;
	public GameObject objBlackBgCorrect;
	public GameObject objBlackBgWrong;


	public void CorrectButo()
	{
		SoundManagerFacede.Instance.PlayEffect("SfxUIButton");



		ArchiveManager.GetInst().PutTextCorrect(true);
		objWrong.GetComponent<BoxCollider>().size = new Vector3(231,88,0);
		objCorrect.GetComponent<BoxCollider>().size = new Vector3(0,0,0);
		ArchiveManager.GetInst().isCorrect = true;
		objBlackBgCorrect.SetActive(true);
		objBlackBgWrong.SetActive(false);
	}
	
	public void WrongButo()
	{
		SoundManagerFacede.Instance.PlayEffect("SfxUIButton");
		ArchiveManager.GetInst().PutTextWrong(true);
		objWrong.GetComponent<BoxCollider>().size = new Vector3(0,0,0);
		objCorrect.GetComponent<BoxCollider>().size = new Vector3(231,88,0);
		ArchiveManager.GetInst().isCorrect = false;
		objBlackBgWrong.SetActive(true);
		objBlackBgCorrect.SetActive(false);
	}
}

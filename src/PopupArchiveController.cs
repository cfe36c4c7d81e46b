/*
 * Archive detail popup: on start it fills both labels from ArchiveManager entries at the clicked
 * position; Back reshows the archive list and removes itself.
 */
using UnityEngine;

public class PopupArchiveController : MonoBehaviour 
{
	public UILabel labelQuestion;
	public UILabel labelAnswer;

	void Start () 
	{
		labelQuestion.text=ArchiveManager.GetInst().objText[ArchiveManager.GetInst().positionClick].labelAnswer.text;
		labelAnswer.text=ArchiveManager.GetInst().answerPosition[ArchiveManager.GetInst().positionClick];

	}

	public void Back()
	{
		SoundManagerFacede.Instance.PlayEffect("SfxUIButton");
		ArchiveManager.GetInst().objArchiveComponent.SetActive(true);
		Destroy(gameObject);
	}
		
}

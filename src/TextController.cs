/*
 * Binds one of the five archive rows to ArchiveManager by object name. Awake stores the row at
 * objText slot 0–3 for AnchorText01–04 and at slot 4 for any other name. On a click, TextBg
 * records the row number in positionClick, which indexes the answers stored in answerPosition. It
 * then opens the archive popup and hides the archive component that TitleController registered.
 */
using UnityEngine;

public class TextController : MonoBehaviour 
{
	public TextBgController objTextCollider;

	private string anchorText01 = "AnchorText01";
	private string anchorText02 = "AnchorText02";
	private string anchorText03 = "AnchorText03";
	private string anchorText04 = "AnchorText04";

	private void Awake()
	{
		if(gameObject.name == anchorText01)
		{
			ArchiveManager.GetInst().objText[0] = objTextCollider;
		}
		else if (gameObject.name == anchorText02)
		{
			ArchiveManager.GetInst().objText[1] = objTextCollider;
		}
		else if (gameObject.name == anchorText03)
		{
			ArchiveManager.GetInst().objText[2] = objTextCollider;
		}
		else if (gameObject.name == anchorText04)
		{
			ArchiveManager.GetInst().objText[3] = objTextCollider;
		}
		else
		{
			ArchiveManager.GetInst().objText[4] = objTextCollider;
		}
	}

	public void TextBg()
	{
		if(gameObject.name == anchorText01)
		{
			ArchiveManager.GetInst().positionClick = 0;
			PopUpManager.Instance.ShowPopupArchive();
		}
		else if (gameObject.name == anchorText02)
		{
			ArchiveManager.GetInst().positionClick = 1;
			PopUpManager.Instance.ShowPopupArchive();
		}
		else if (gameObject.name == anchorText03)
		{
			ArchiveManager.GetInst().positionClick = 2;
			PopUpManager.Instance.ShowPopupArchive();
		}
		else if (gameObject.name == anchorText04)
		{
			ArchiveManager.GetInst().positionClick = 3;
			PopUpManager.Instance.ShowPopupArchive();
		}
		else
		{
			ArchiveManager.GetInst().positionClick = 4;
			PopUpManager.Instance.ShowPopupArchive();
		}

		ArchiveManager.GetInst().objArchiveComponent.SetActive(false);
	}
	
}

/*
 * Drives paging and closing for the archive screen, and Awake hands Next, Back and the close
 * button to ArchiveManager. pageNumber counts pages moved forward from the first page.
 * ArchiveManager.isCorrect decides whether the correct or the wrong list is paged.
 */
using UnityEngine;

public class PageController : MonoBehaviour 
{
	private const int maxTextPerPage = 5;

	public GameObject objNext;
	public GameObject objBack;

	private int pageNumber;

	public GameObject objCloseArchiveScreen;
	public GameObject objCloseBack;

	private void Awake()
	{
		ArchiveManager.GetInst().objNext = objNext;
		ArchiveManager.GetInst().objBack = objBack;
		ArchiveManager.GetInst().objCloseArchive = objCloseBack;
	}

	public void Left()
	{
		SoundManagerFacede.Instance.PlayEffect("SfxUIButton");
		objNext.SetActive(true);

		if(ArchiveManager.GetInst().isCorrect)
		{
			

			// After a page is drawn, the cursor points past it, so going back resets the cursor to
			// the start of the previous page. On page 2 (rows 10–14 shown, cursor 15), the cursor
			// becomes 5 and rows 5–9 are redrawn.
			ArchiveManager.GetInst().posCorrect = ((pageNumber-1)*maxTextPerPage);
			pageNumber--;
			ArchiveManager.GetInst().PutTextCorrect(false);
		}
		else
		{
			ArchiveManager.GetInst().posWrong = ((pageNumber-1)*maxTextPerPage);
			pageNumber--;
			ArchiveManager.GetInst().PutTextWrong(false);
		}


		if(pageNumber == 0)
		{
			objBack.SetActive(false);
		}



	}

	public void CloseArchive()
	{
		SoundManagerFacede.Instance.PlayEffect("SfxUIButton");
		ScreenManager.Instance.ShowGenreList();
		Destroy(objCloseArchiveScreen);
	}

	public void Right()
	{
		SoundManagerFacede.Instance.PlayEffect("SfxUIButton");
		objBack.SetActive(true);

		if(ArchiveManager.GetInst().isCorrect)
		{
		
			
			ArchiveManager.GetInst().PutTextCorrect(false);
			pageNumber++;

		}
		else
		{
			ArchiveManager.GetInst().PutTextWrong(false);
			pageNumber++;


		}
	}
}

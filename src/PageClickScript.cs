/*
 * Pages GenreManager's genre list between pages 1 and 3, hiding Up at the first page and Down at
 * the last. Awake hands both buttons to GenreManager. Each step calls SelectReset before
 * DisplayGenreList draws the new page. In the free version, moving down swaps the black background
 * for the locked one, which is only swapped back on returning to page 1.
 */
using UnityEngine;

public class PageClickScript : MonoBehaviour
{
	public GameObject objDownPage;
	public GameObject objUPPage;
	public GameObject objLockedBg;
	public GameObject objBlackBg;

	private int nowPageNumber = 1;
	private int totalMaxPage = 3;
	private int minPage = 1;

	private void Awake()
	{
		GenreManager.GetInst().objDownButton = objDownPage;
		GenreManager.GetInst().objUpButton = objUPPage;
	}

	public void UP()
	{
		SoundManagerFacede.Instance.PlayEffect("SfxUIButton");

		nowPageNumber--;

		if(nowPageNumber == minPage)
		{
			objUPPage.SetActive(false);
			objLockedBg.SetActive(false);
			objBlackBg.SetActive(true);

		}

		GenreManager.GetInst().SelectReset();

		GenreManager.GetInst().DisplayGenreList(nowPageNumber);

		objDownPage.SetActive(true);

	}

	public void Down()
	{
		if(GenreManager.GetInst().isFreeVersion)
		{
			objBlackBg.SetActive(false);
			objLockedBg.SetActive(true);
		}

		SoundManagerFacede.Instance.PlayEffect("SfxUIButton");

		nowPageNumber++;

		if(nowPageNumber == totalMaxPage)
		{
			objDownPage.SetActive(false);
		}

		objUPPage.SetActive(true);

		GenreManager.GetInst().SelectReset();

		GenreManager.GetInst().DisplayGenreList(nowPageNumber);

	}
}

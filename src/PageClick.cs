/*
 * Pages the genre list through pages 1 to 7, three genres each. Each step hides the done markers,
 * redraws with DisplayTheGenre and lays out the buttons. Back disappears on page 1 and Next on
 * page 7, and a button left on its own sits at x 277. With both shown, Back sits at 61 and Next at
 * 483.
 */
using UnityEngine;

public class PageClick : MonoBehaviour 
{
	public GameObject objNextPage;
	public GameObject objBackPage;
	public UILabel labelPageNumber;


	private int nowPageNumber = 1;
	private int totalMaxPage = 7;
	private int minPage = 1;

	public void BackPage()
	{
		SoundManagerFacede.Instance.PlayEffect("SfxUIButton");
		nowPageNumber--;

		ListGenreManager.GetInst().HideMarker();

		if(nowPageNumber == minPage)
		{
			objBackPage.SetActive(false);
			objNextPage.transform.SetLocalPositionX(277.0f);		

		}
		else
		{
			objBackPage.transform.SetLocalPositionX(61.0f);
		}

		ListGenreManager.GetInst().DisplayTheGenre(nowPageNumber);



		objNextPage.SetActive(true);
		
	}

	public void NextPage()
	{
		SoundManagerFacede.Instance.PlayEffect("SfxUIButton");
		nowPageNumber++;

		ListGenreManager.GetInst().HideMarker();

		if(nowPageNumber == totalMaxPage)
		{
			objNextPage.SetActive(false);
			objBackPage.transform.SetLocalPositionX(277.0f);

		}

		objBackPage.SetActive(true);

		ListGenreManager.GetInst().DisplayTheGenre(nowPageNumber);

	
		



		objNextPage.transform.SetLocalPositionX(483.0f);
	}
}

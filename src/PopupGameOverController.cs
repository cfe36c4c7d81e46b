/*
 * Game-over popup: registers with GameManager on wake, scales in, and, after a 100 percent run
 * before the last stage, shows a next sprite on the replay button. Its handlers open the menu, the
 * archive or a store page, or replay, first advancing the stage in that same case.
 */
using UnityEngine;

public class PopupGameOverController : MonoBehaviour
{
	public GameObject objLeaves1;
	public GameObject objMainmenu;
	public GameObject objPlayAgain;
	public TextMesh labelBestPerformance;
	public TextMesh labelPerformance;
	public Sprite spriteNextButton;
	
	void Awake()
	{
		// Set in Awake so GameManager holds this popup before any Start code runs.
		GameManager.GetInst().scriptPopupGameOver=this;
	}

	void Start ()
	{
		iTween.ScaleTo(gameObject,iTween.Hash("x",1,"y",1,"time",1));
		
		GameManager.GetInst().objOption.SetActive(false);

		// The cast truncates, so 99.9 becomes 99 and keeps the replay sprite; only stages 0 and 1
		// get the next sprite.
		if((int)GameManager.GetInst().totalPercentage==100)
		{
			if(GameManager.GetInst().stageUse<2)
			{
				objPlayAgain.GetComponent<SpriteRenderer>().sprite=spriteNextButton;
			}
			
		}
	}

	public void MoreApssButo()
	{
		AnalyticsManagerController.SendEvent("MoreApps","MenuClick","ScreenMenu");
		SoundManagerFacede.Instance.PlayEffect ("SfxUIButton");
		string url = string.Empty;
		// Platforms not listed here leave url empty before it is opened.
		if(Application.platform == RuntimePlatform.Android)
		{
			url = "https://play.google.com/store/apps/details?id=com.example.englishstory&referrer=utm_source%3Dgoogle%26utm_term%3Denglish%252Bstory%26utm_campaign%3DEnglishStoryCampaign";
		}
		else if(Application.platform == RuntimePlatform.IPhonePlayer)
		{
			url = "https://play.google.com/store/apps/details?id=com.example.englishstory&referrer=utm_source%3Dgoogle%26utm_term%3Denglish%252Bstory%26utm_campaign%3DEnglishStoryCampaign";
		}
		else if(Application.platform == RuntimePlatform.WP8Player)
		{
			url = "https://play.google.com/store/apps/details?id=com.example.englishstory&referrer=utm_source%3Dgoogle%26utm_term%3Denglish%252Bstory%26utm_campaign%3DEnglishStoryCampaign";
		}
		else if(Application.platform ==RuntimePlatform.WindowsWebPlayer || Application.platform==RuntimePlatform.OSXWebPlayer)
		{
			url = "https://play.google.com/store/apps/details?id=com.example.englishstory&referrer=utm_source%3Dgoogle%26utm_term%3Denglish%252Bstory%26utm_campaign%3DEnglishStoryCampaign";
		}
		
		Application.OpenURL(url);
	}

	public void ArchiveButo()
	{
		// Unity destroys the object at the end of the frame, so the calls below still run.
		Destroy (this.gameObject);
		SoundManagerFacede.Instance.PlayEffect("SfxUIButton");
		ScreenManager.Instance.ShowArchive ();

		// Copies the current stage so the archive lists entries for that stage and the English
		// genre label.
		ArchiveManager.GetInst().stageUse=GameManager.GetInst().stageUse;
		ArchiveManager.GetInst().GetSpecificGenre(GenreManager.GetInst().genreLabelUseENG);
		
		ArchiveManager.GetInst().labelGenreTitle.text=GenreManager.GetInst().genreLabelUse;
	}
	
	public void ButtonMainMenu()
	{
		SoundManagerFacede.Instance.PlayEffect("SfxUIButton");

		Time.timeScale=1;

		ScreenManager.Instance.ShowScreenMenu ();
	}
	
	public void ButtonPlayAgainButton()
	{
		SoundManagerFacede.Instance.PlayEffect("SfxUIButton");

		// Same truncated 100 percent check as Start: stage 0 becomes 1, 1 becomes 2, and 2 or
		// higher stays, so the next screen loads the advanced stage.
		if((int)GameManager.GetInst().totalPercentage==100)
		{
			if(GameManager.GetInst().stageUse<2)
			{
				if(GameManager.GetInst().stageUse==0)
				{
					GameManager.GetInst().stageUse=1;
				}
				else
				{
					GameManager.GetInst().stageUse=2;
				}
				
			}
		}
		
		
		if (GenreManager.GetInst ().isFreeVersion) 
		{
			ScreenManager.Instance.ShowScreenGameFreeVersion();
		}
		else 
		{
			ScreenManager.Instance.ShowScreenGame();
		}
		GameManager.GetInst().GetTypeGenre(GameManager.GetInst().GenreUsed);
		
		PopUpManager.Instance.DismissAllPopUp();
	}
}

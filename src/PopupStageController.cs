using UnityEngine;

public class PopupStageController : MonoBehaviour {

	public Sprite spriteStageOpen1;
	public Sprite spriteStageOpen2;

	public GameObject objStage2;
	public GameObject objStage3;

	public UILabel labelGenreTitle;

	/// <summary>
	/// A stage unlocks when the stage before it scores at least 90. Locked stages also get their
	/// collider disabled so they cannot be tapped.
	/// </summary>
	void Start () {

		if (GenreManager.GetInst ().genreRecord.Stage1 >= 90) {
			objStage2.GetComponent<SpriteRenderer>().sprite = spriteStageOpen1;
			objStage2.GetComponent<BoxCollider>().enabled = true;
		} else {
			objStage2.GetComponent<BoxCollider>().enabled = false;
		}
		if (GenreManager.GetInst ().genreRecord.Stage2 >= 90) {
			objStage3.GetComponent<SpriteRenderer>().sprite = spriteStageOpen2;
			objStage3.GetComponent<BoxCollider>().enabled = true;
		} else {
			objStage3.GetComponent<BoxCollider>().enabled = false;
		}
		labelGenreTitle.text = GenreManager.GetInst ().genreLabelUse;
	}

	public void Stage1()
	{
		if (GenreManager.GetInst ().isFreeVersion) {
			SingletonMonoBehaviour<ScreenManager>.Instance.ShowScreenGameFreeVersion ();
		}else{
			SingletonMonoBehaviour<ScreenManager>.Instance.ShowScreenGame ();
		}
		// Stage indices start at 0, so 0, 1 and 2 mean stages 1 to 3; stageUse is set before the
		// questions for the topic are loaded.
		GameManager.GetInst ().stageUse = 0;
		GameManager.GetInst().GetTypeGenre (GenreManager.GetInst().genreLabelUseENG);
		SingletonMonoBehaviour<SoundManagerFacede>.Instance.PlayEffect ("SfxUIButton");

		// The flag is read first, then set to 1, so the game tutorial shows only on the very first
		// play of stage 1.
		// Get 'savedFirstRun' or 0 as default value if not found.
		int savedFirstRun = PlayerPrefs.GetInt("savedFirstRun");

		//shows only at first run
		PlayerPrefs.SetInt("savedFirstRun", 1);
		if(savedFirstRun == 0)
		{
			// Time stops while the tutorial is open; its last tap, or the options popup's MainMenu
			// or Back, sets it back to 1.
			Time.timeScale = 0;
			SingletonMonoBehaviour<PopUpManager>.Instance.ShowPopupGameTutorial();
		}

	}

	public void Stage2()
	{
		if (GenreManager.GetInst ().isFreeVersion) {
			SingletonMonoBehaviour<ScreenManager>.Instance.ShowScreenGameFreeVersion ();
		}else{
			SingletonMonoBehaviour<ScreenManager>.Instance.ShowScreenGame ();
		}
		GameManager.GetInst ().stageUse = 1;
		GameManager.GetInst().GetTypeGenre (GenreManager.GetInst().genreLabelUseENG);
		SingletonMonoBehaviour<SoundManagerFacede>.Instance.PlayEffect ("SfxUIButton");
	}

	public void Stage3()
	{
		if (GenreManager.GetInst ().isFreeVersion) {
			SingletonMonoBehaviour<ScreenManager>.Instance.ShowScreenGameFreeVersion ();
		}else{
			SingletonMonoBehaviour<ScreenManager>.Instance.ShowScreenGame ();
		}
		GameManager.GetInst ().stageUse = 2;
		GameManager.GetInst().GetTypeGenre (GenreManager.GetInst().genreLabelUseENG);
		SingletonMonoBehaviour<SoundManagerFacede>.Instance.PlayEffect ("SfxUIButton");
	}

	public void Back()
	{
		SingletonMonoBehaviour<SoundManagerFacede>.Instance.PlayEffect ("SfxUIButton");
		Destroy (gameObject);
		// Leaving the stage popup hides the ad and shows the topic list again.
		SingletonMonoBehaviour<AdsManager>.Instance.Hide ();
		GenreManager.GetInst ().objHideGenre.SetActive (true);
	}
}

/*
 * Each genre button registers itself in a GenreManager.listGenre slot chosen by its parent
 * anchor's name, then asks the manager to redraw page one. When tapped, it stores this genre's
 * labels and a random background choice in GenreManager and hides the genre screen. It then moves
 * the highlight to itself, loads the genre's stage sizes and scores, and opens the stage popup,
 * adding the stage tutorial while the first-run flag is still 0.
 */
using UnityEngine;

public class GenreClick : MonoBehaviour {

	public GameObject objGenreSelected;
	public GameObject objStageClear1;
	public GameObject objStageClear2;
	public GameObject objStageCearAll;
	public GameObject objGenreList;
	public UILabel labelGenre;

	public string genreLabelENG;
	public string genreLabel;
	public bool isSelected;

	private string objParent1 = "AnchorGenre1";
	private string objParent2 = "AnchorGenre2";
	private string objParent3 = "AnchorGenre3";
	private string objParent4 = "AnchorGenre4";
	private string objParent5 = "AnchorGenre5";
	private string objParent6 = "AnchorGenre6";

	/// <summary>
	/// Random.Range(0, 3) in GenreButtonBG returns 0, 1 or 2, so bgUSE receives one of these three
	/// values.
	/// </summary>
	private int[] bgUSE = new int[3]{0, 3, 6};

	void Start () {
		if (this.gameObject.transform.parent.name == objParent1) {
			GenreManager.GetInst().listGenre[0] = this;
		}else if (this.gameObject.transform.parent.name == objParent2) {
			GenreManager.GetInst().listGenre[1] = this;
		}else if (this.gameObject.transform.parent.name == objParent3) {
			GenreManager.GetInst().listGenre[2] = this;
		}else if (this.gameObject.transform.parent.name == objParent4) {
			GenreManager.GetInst().listGenre[3] = this;
		}else if (this.gameObject.transform.parent.name == objParent5) {
			GenreManager.GetInst().listGenre[4] = this;
		}else if (this.gameObject.transform.parent.name == objParent6) {
			GenreManager.GetInst().listGenre[5] = this;
		} else {
			GenreManager.GetInst().listGenre[6] = this;
		}

		// Slots not yet registered are null and DisplayGenreList stops at the first of them, so
		// each button's Start fills in more of the page.
		GenreManager.GetInst().DisplayGenreList (1);
	}
	
	public void GenreButtonBG()
	{
		SingletonMonoBehaviour<SoundManagerFacede>.Instance.PlayEffect ("SfxUIButton");
		GameManager.GetInst().isPractice = false;

		int bg = Random.Range(0, 3);
		GenreManager.GetInst().bgUSE = bgUSE [bg];
		GenreManager.GetInst().genreLabelUse = genreLabel;
		GenreManager.GetInst().genreLabelUseENG = genreLabelENG;
	
		GenreManager.GetInst().objHideGenre.SetActive (false);

		// Clearing every highlight first means the SetActive(true) at the end leaves only this
		// genre marked.
		GenreManager.GetInst().ResetWhiteSelect ();
		isSelected = true;

		GenreManager.GetInst().GetScorePerfMaxquestion (genreLabelENG);

		SingletonMonoBehaviour<PopUpManager>.Instance.ShowPopupStage ();

		//shows only at first run
		// Get 'savedFirstRun' or 0 as default value if not found.
		int savedFirstRun = PlayerPrefs.GetInt("savedFirstRun");

		// PopupStageController.Stage1 sets this flag to 1, so the stage tutorial keeps appearing
		// here until a stage 1 has been started.
		if(savedFirstRun == 0)
		{
			SingletonMonoBehaviour<PopUpManager>.Instance.ShowPopupStageTutorial();
		}

		objGenreSelected.SetActive(true);
	}
}

/*
 * Each stage panel picks its stage by its own GameObject name. In Awake it shows that stage's
 * question count and score from GenreManager and unlocks the archive button once enough stages
 * have been played. Awake needs GenreManager.GetScorePerfMaxquestion to have run for the selected
 * genre, because stageQuestionNumber and genreRecord come from it. The archive button opens the
 * archive screen for this genre and stage.
 */
using UnityEngine;

public class StageController : MonoBehaviour {

	public GameObject objRedLock;
	public GameObject objArchiveButton;
	public UILabel labelScore;
	public UILabel labelTotal;

	string stage1Name = "Stage1";
	string stage2Name = "Stage2";
	string stage3Name = "Stage3";
	
	int stageUse;

	void Awake () {
		if (this.gameObject.name == stage1Name) {
			labelTotal.text = GenreManager.GetInst().stageQuestionNumber[0] + string.Empty;
			labelScore.text = GenreManager.GetInst().genreRecord.Stage1 + " %";
			stageUse = 0;
			// Stage n unlocks its archive when StagePlay is at least n; with StagePlay at 2,
			// stages 1 and 2 open while stage 3 keeps its lock and an unclickable button.
			if (GenreManager.GetInst().genreRecord.StagePlay >= 1)
			{
				objRedLock.SetActive(false);
				objArchiveButton.GetComponent<BoxCollider>().enabled = true;
			}else{
				objArchiveButton.GetComponent<BoxCollider>().enabled = false;
			}
		}
		if (this.gameObject.name == stage2Name) {
			labelTotal.text = GenreManager.GetInst().stageQuestionNumber[1] + string.Empty;
			labelScore.text = GenreManager.GetInst().genreRecord.Stage2 + "%";
			stageUse = 1;
			if (GenreManager.GetInst().genreRecord.StagePlay >= 2)
			{
				objRedLock.SetActive(false);
				objArchiveButton.GetComponent<BoxCollider>().enabled = true;
			}else{
				objArchiveButton.GetComponent<BoxCollider>().enabled = false;
			}
		}
		if (this.gameObject.name == stage3Name) {
			labelTotal.text = GenreManager.GetInst().stageQuestionNumber[2] + string.Empty;
			labelScore.text = GenreManager.GetInst().genreRecord.Stage3 + " %";
			stageUse = 2;
			if (GenreManager.GetInst().genreRecord.StagePlay >= 3)
			{
				objRedLock.SetActive(false);
				objArchiveButton.GetComponent<BoxCollider>().enabled = true;
			}else{
				objArchiveButton.GetComponent<BoxCollider>().enabled = false;
			}
		}
	}

	public void ArchiveButo()
	{
		SingletonMonoBehaviour<SoundManagerFacede>.Instance.PlayEffect ("SfxUIButton");
		
		SingletonMonoBehaviour<ScreenManager>.Instance.ShowArchive ();
		// The stageUse value set in Awake tells the archive which stage to show.
		ArchiveManager.GetInst ().stageUse = stageUse;
		ArchiveManager.GetInst ().GetSpecificGenre (GenreManager.GetInst ().genreLabelUseENG);
		ArchiveManager.GetInst().labelGenreTitle.text = GenreManager.GetInst().genreLabelUse;		
	}
}

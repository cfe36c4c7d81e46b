/*
 * Runs one quiz round for a genre and stage through a shared, lazily created instance. Scene
 * scripts first store their labels and objects in its fields when they wake; GetTypeGenre then
 * loads the genre's questions, mistake rows and best scores, resets the display and shows the
 * first question. Each answer goes through UserIsCorrectOrWrong and AnswerAnimation, and the
 * animation script later calls SetTheQuestionAndAnswer for the next question. When the stage's
 * question count is reached, or the panda falls, PlayerGameOver saves stage progress, best score
 * and mistake marks to the dynamic database.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A plain class, not a component, so its scene references live on across scenes until the
/// registering scripts wake again and overwrite them.
/// </summary>
public class GameManager
{
    public GameObject objPandaSit;
    public GameObject objPandaAnimation;
    public GameObject objPandaHappy;
    public GameObject objPandaWin;
    public GameObject objPandaMother;
    /// <summary>
    /// Set before GetTypeGenre. In practice the whole list is used, the score display is hidden and
    /// the round never ends by count.
    /// </summary>
    public bool isPractice = false;
    /// <summary>
    /// Three answer slots, indexed 0 to 2 in the labels, colliders and highlight arrays.
    /// </summary>
    private const int MaxAnswer = 3;

    public UILabel[] labelAnswer = new UILabel[MaxAnswer];

    public UILabel labelQuestion;

    public UILabel labelBestScore;

    public UILabel labelTotalQuestion;

    public UILabel labelScore;

    public UILabel labelQuestionNumber;

    public UILabel labelGenreTitle;

    public int totalCorrectAnswer;

    /// <summary>
    /// Stage index 0, 1 or 2; the branches below treat any other value like the third stage.
    /// </summary>
    public int stageUse;

    public string GenreUsed;

	public PopupGameOverController scriptPopupGameOver;

	/// <summary>
	/// Loaded questions. Each asked entry is set to null so it is not drawn twice.
	/// </summary>
	private List<DataQuestions> genreQuestion;

	/// <summary>
	/// Mistake rows read by the same index as genreQuestion: 2 after loading, 1 for a right answer,
	/// 0 for a wrong one.
	/// </summary>
	public List<GenreRecordDao> genreRecord;

	private int[] recordChange;
	
	public  GenreTotalRecordDao genreTotalScore;

	/// <summary>
	/// Count from the TotalGenreQuestion table, used as the end of the third stage's range.
	/// </summary>
	public int totalNumberQuestion;

	private static GameManager inst;	

	/// <summary>
	/// Questions answered this round, right or wrong; the round ends when it reaches the stage
	/// count.
	/// </summary>
	private int genreDone;

	/// <summary>
	/// Slot of the right answer; the animation script reads it to hide the highlight again.
	/// </summary>
	public int correctAnswerPosition;

	public GameObject[] objColliderDisable = new GameObject[MaxAnswer];

	public GameObject[] objCorrectShow = new GameObject[MaxAnswer];

	public GameObject objCorrectAnimation;

	public GameObject objWrongAnimation;

	public GameObject objOption;

	public UILabel labelPercentage;

	public GameObject objProgressBar;

	public GameObject objBlock;

	private float blockStep;

	/// <summary>
	/// Index of the shown question in both genreQuestion and genreRecord.
	/// </summary>
	private int currentQuestion;

	/// <summary>
	/// Right answers over the stage count, times 100, kept as a float and cut to an int for display
	/// and saving.
	/// </summary>
	public float totalPercentage;


    /// <summary>
    /// Creates the instance on first call, so every caller shares the same fields.
    /// </summary>
    public static GameManager GetInst() 
    {	
		if (inst == null)
			inst = new GameManager(); 
        return inst;

    } 

	public void GetTypeGenre(string Genre) 
	{
		// The previous round's end set timeScale to 0, which would otherwise keep the panda
		// frozen.
		Time.timeScale = 1;
		totalPercentage = 0;
		GenreUsed = Genre;
		genreQuestion = GetStaticRecordDao.GetInst().GetGenre(Genre);
		totalNumberQuestion = GetStaticRecordDao.GetInst().GetTotalGenreQuestion(Genre);
		genreRecord = GetDynamicRecord.GetInst().GetGenre(Genre);
		// Every mark goes back to 2, so stage rows not asked this round are saved as 2 rather than
		// keeping an older result.
		foreach(var r in genreRecord)
		{	
			r.Mistake = 2;
		}
		// Panda speed is 1/smooth units per second, so stages under 10 questions move it faster:
		// 1/60 against 1/100.
		if(GenreManager.GetInst().stageQuestionNumber[stageUse] < 10) {
			objPandaAnimation.GetComponent<PandaScript>().smooth = 60;
		} else {
			objPandaAnimation.GetComponent<PandaScript>().smooth = 100;
		}
		recordChange = new int[genreRecord.Count];
		genreTotalScore = GetDynamicRecord.GetInst().GetTotalGenreScore(Genre);
		labelTotalQuestion.text = GenreManager.GetInst().stageQuestionNumber[stageUse] + "" ;
		labelGenreTitle.text = GenreManager.GetInst().genreLabelUse;
		labelPercentage.text = "0%";
		totalCorrectAnswer = 0;
		genreDone = 0;
		// Shows the saved best of the chosen stage only.
		if(stageUse == 0) {
			labelBestScore.text = genreTotalScore.Stage1+ "%";
		} else if(stageUse == 1) {
			labelBestScore.text = genreTotalScore.Stage2+ "%";
		} else {
			labelBestScore.text = genreTotalScore.Stage3+ "%";
		}
		labelScore.text = totalCorrectAnswer + "";
		// blockStep is how far the block moves back per right answer. For example, a start X of 3
		// with 10 questions gives 0.3 per step, so 10 right answers bring it to 0.
		blockStep = objBlock.transform.localPosition.x;
		blockStep = blockStep/GenreManager.GetInst().stageQuestionNumber[stageUse];
		// Practice has no drop and no score. The block starts at 0 and blockStep is 0, so right
		// answers never move it.
		if(isPractice) 
		{
			objBlock.transform.SetLocalPositionX(0);
			objPandaAnimation.SetActive(false);
			objPandaHappy.SetActive(false);
			objPandaWin.SetActive(false);
			objPandaMother.SetActive(false);
			labelScore.enabled = false;
			labelTotalQuestion.text = "-";
			labelQuestionNumber.text = "-";
			labelBestScore.text = "-";
			labelPercentage.text = "-";
			labelGenreTitle.text = "PRACTICE";
			blockStep = 0;
		} 
		else 
		{
			// The mother panda stays visible only in the third stage.
			if(stageUse == 0 || stageUse ==1) {
				objPandaMother.SetActive(false);
			}
			objPandaHappy.SetActive(false);
			objPandaSit.SetActive(false);
			objPandaWin.SetActive(false);
		}
		SetTheQuestionAndAnswer();
	}

	/// <summary>
	/// Turns answer input back on once the answer animation ends.
	/// </summary>
	public void EnableColliderAnswer()
	{
		foreach(GameObject a in objColliderDisable)
		{
			a.GetComponent<BoxCollider>().enabled = true;
		}
		objOption.GetComponent<BoxCollider>().enabled = true;
	}

	/// <summary>
	/// Blocks further answers and the option button while an answer animation plays.
	/// </summary>
	public void DisableColliderAnswer()
	{
		foreach(GameObject a in objColliderDisable)
		{
			a.GetComponent<BoxCollider>().enabled = false;
		}
		objOption.GetComponent<BoxCollider>().enabled = false;
	}

	/// <summary>
	/// Reached from the normal end of the round and from the panda's fall, so totalPercentage may
	/// cover fewer than all questions.
	/// </summary>
	public void PlayerGameOver()
	{
		scriptPopupGameOver.labelPerformance.text = (int) totalPercentage + "%";
		// Win visuals only when every question of the stage was right.
		if(totalCorrectAnswer == GenreManager.GetInst().stageQuestionNumber[stageUse])
		{
			objPandaWin.SetActive(true);
			objPandaAnimation.SetActive(false);
			if(stageUse == 2) {
				objPandaMother.SetActive(false);
				objPandaHappy.SetActive(true);
			}
			Time.timeScale = 1;
		}
		int bestPercentage = 0;
		if(stageUse == 0) 
		{
			bestPercentage = genreTotalScore.Stage1;
			// StagePlay only ever rises to the stage just played, and it is saved at once.
			if(genreTotalScore.StagePlay < 1) {
				genreTotalScore.StagePlay = 1;
				GetDynamicRecord.GetInst().UpdateStagePlay(genreTotalScore);
			}
		}
		else if(stageUse == 1) 
		{
			bestPercentage = genreTotalScore.Stage2;
			if(genreTotalScore.StagePlay < 2) {
				genreTotalScore.StagePlay = 2;
					GetDynamicRecord.GetInst().UpdateStagePlay(genreTotalScore);
			}
		}
		else 
		{
			bestPercentage = genreTotalScore.Stage3;
			if(genreTotalScore.StagePlay < 3) {
				genreTotalScore.StagePlay = 3;
					GetDynamicRecord.GetInst().UpdateStagePlay(genreTotalScore);
			}
		}
		scriptPopupGameOver.labelBestPerformance.text = bestPercentage + "%";
		// Saves only a strictly higher whole percentage. A new stage 1 best clears stages 2 and 3,
		// and a new stage 2 best clears stage 3.
		if((int)totalPercentage > bestPercentage)
		{	
			scriptPopupGameOver.objLeaves1.SetActive(true);
			if(stageUse == 0) 
			{
				genreTotalScore.Total = totalCorrectAnswer;
				genreTotalScore.Stage1 = (int)totalPercentage;
				genreTotalScore.Stage2 = 0;
				genreTotalScore.Stage3 = 0;
			}
			else if(stageUse == 1)
			{
				// Total counts earlier stages as full. For example, stage counts 10 and 10 with 7
				// right in stage 2 give Total 17.
				genreTotalScore.Total = totalCorrectAnswer + GenreManager.GetInst().stageQuestionNumber[0];
				genreTotalScore.Stage2 = (int)totalPercentage;
				genreTotalScore.Stage3 = 0;
			}
			else 
			{
				genreTotalScore.Total = totalCorrectAnswer + GenreManager.GetInst().stageQuestionNumber[0] + GenreManager.GetInst().stageQuestionNumber[1];
				genreTotalScore.Stage3 = (int)totalPercentage;
			}
			GetDynamicRecord.GetInst().UpdateTotalScore(genreTotalScore);	
		}
		// Mistake marks are saved whether or not the best score changed.
		GetDynamicRecord.GetInst().UpdateRecord(genreRecord,GenreUsed);
	}

	public void SetTheQuestionAndAnswer()
	{	
		// End of round: timeScale 0 stops the panda's movement before the game-over popup and
		// sound.
		if(!isPractice && genreDone == GenreManager.GetInst().stageQuestionNumber[stageUse])
		{
			Time.timeScale = 0;
			SingletonMonoBehaviour<PopUpManager>.Instance.ShowPopUpGameover();
			SoundManager.StopMusic();
			if(totalCorrectAnswer == GenreManager.GetInst().stageQuestionNumber[stageUse]){		
				SingletonMonoBehaviour<SoundManagerFacede>.Instance.PlayEffect("SfxGenreCompleted");
			} else {
				SingletonMonoBehaviour<SoundManagerFacede>.Instance.PlayEffect("SfxWin");
			}
			PlayerGameOver();
			return;
		}

		// The int Range excludes the upper end, so the slot is 0, 1 or 2.
		correctAnswerPosition = UnityEngine.Random.Range(0, MaxAnswer);

		int qAnswerPosition;
		int savedMistake1 = 0;
		int savedMistake2 = 0;
		int rangeStart = 0;
		int rangeEnd = 0;
		// The two wrong answers take the other two slots; for example, a right answer in slot 1
		// puts the wrong answers in slots 0 and 2.
		if(correctAnswerPosition == 2)
		{
			savedMistake1 = 0;
			savedMistake2 = 1;
		}
		else if(correctAnswerPosition == 1)
		{
			savedMistake1 = 0;
			savedMistake2 = 2;
		}
		else
		{
			savedMistake1 = 2; 
			savedMistake2 = 1; 
		}
		
			// Each stage draws from its own slice of the list. Counts 10 and 10 with 30 questions
			// give 0–9, 10–19 and 20–29, since the upper end is excluded.
			if(stageUse == 0)
			{
				rangeStart = 0;
				rangeEnd = GenreManager.GetInst().stageQuestionNumber[0];
			}
			else if(stageUse == 1)
			{
				rangeStart = GenreManager.GetInst().stageQuestionNumber[0];
				rangeEnd = GenreManager.GetInst().stageQuestionNumber[1] + GenreManager.GetInst().stageQuestionNumber[0];
			}
			else 
			{	
				rangeStart = GenreManager.GetInst().stageQuestionNumber[1] + GenreManager.GetInst().stageQuestionNumber[0];
				rangeEnd = totalNumberQuestion;
			}
		if(isPractice) {
			rangeStart = 0;
			rangeEnd = genreQuestion.Count;
		}
		// Redraws until it finds an entry not yet asked, so at least one must be left in the
		// range.
		do
		{
			qAnswerPosition = UnityEngine.Random.Range(rangeStart,rangeEnd);
		} while(genreQuestion[qAnswerPosition] == null);
		currentQuestion = qAnswerPosition;
			if(genreQuestion[qAnswerPosition] != null) 
			{
				labelQuestion.text = genreQuestion[qAnswerPosition].Question;
				labelAnswer[correctAnswerPosition].text = genreQuestion[qAnswerPosition].Answer;
				labelAnswer[savedMistake1].text = genreQuestion[qAnswerPosition].Mistake1;
				labelAnswer[savedMistake2].text = genreQuestion[qAnswerPosition].Mistake2;
			}
			// Marks the question as asked for the rest of the round.
			genreQuestion[qAnswerPosition] = null;	
	}

	/// <summary>
	/// The percentage is based on the stage count. For example, 7 right out of 10 gives 70%. Each
	/// right answer moves the block left by blockStep.
	/// </summary>
	public void UserIsCorrectOrWrong(int answerPosition)
	{
        if (answerPosition == correctAnswerPosition)
        {	
			totalCorrectAnswer++;
			// Divides by the stage count even in practice, where the value is not shown.
			totalPercentage = ((float)totalCorrectAnswer / GenreManager.GetInst().stageQuestionNumber[stageUse]) *100;
			if(!isPractice)
			{
				labelPercentage.text = (int)totalPercentage + "%";
				labelScore.text = totalCorrectAnswer + "";
			}
			objBlock.transform.SetLocalPositionX(objBlock.transform.localPosition.x - blockStep);
			// Records the result for the row of the question just shown.
			genreRecord[currentQuestion].Mistake = 1;
			SingletonMonoBehaviour<SoundManagerFacede>.Instance.PlayEffect("correct");
			AnswerAnimation(true);
		}
		else 
		{
			genreRecord[currentQuestion].Mistake = 0;
			SingletonMonoBehaviour<SoundManagerFacede>.Instance.PlayEffect("SfxWrongo");
			AnswerAnimation(false);
		}
		// Counts the answer either way, so a round always lasts the stage count.
		genreDone++;
		// Lights up the right slot whether the player was right or wrong; TheAnimationScript hides
		// it again.
		objCorrectShow[correctAnswerPosition].SetActive(true);
		if(!isPractice) {
			labelQuestionNumber.text = genreDone + "";
		}
	}

	/// <summary>
	/// Turns off input first. TheAnimationScript turns it back on and loads the next question after
	/// the effect.
	/// </summary>
	public void AnswerAnimation(bool correctAnswer)
	{	
		DisableColliderAnswer();
		if(correctAnswer)
		{	
			objCorrectAnimation.SetActive(true);
			objCorrectAnimation.GetComponent<TheAnimationScript>().StartTheAnimation("CorrectAnswer");
		}
		else
		{
			objWrongAnimation.SetActive(true);
			objWrongAnimation.GetComponent<TheAnimationScript> ().StartTheAnimation ("WrongAnswer");
		}
	}
	
}

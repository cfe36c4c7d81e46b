/*
 * A lazily created singleton, not a component, that holds the genre screen's shared state. It
 * keeps 21 genre labels in Japanese and English at matching indexes, seven on-screen GenreClick
 * slots, scene objects handed in by other components, and the current genre choice.
 * DisplayGenreList maps a page to a run of label indexes and fills the slots. ShowClearStage turns
 * stored stage scores into clear marks, and GetScorePerfMaxquestion splits a genre's question
 * count over three stages for the stage panels to read.
 */
using UnityEngine;

public class GenreManager {

	private const int MaxGenrePerPage = 7;
	private const int MaxStagePerGenre = 3;

	static GenreManager inst;
	
	public int bgUSE;
	public bool isFreeVersion;

	public UILabel labelScore;
	public UILabel labelMaxQuestion;
	public UILabel labelPerformance;

	private int listPerPage = 6;
	private int genreCounter = 0;

	public string[] genreLabels ={"電話","感情表現","勉強","感情","文頭","イベント","仕事","メール・スケジュール","買い物","時間","意見・冗談","自己紹介","確認・相づち","恋愛","食事","映画・旅行","一言","会話の進行","性格","挨拶","健康・体調"};
	public string[] genreLabelsENG = new string[]{ "PhoneCall", "EmotionalExpressions", "Study", "Feelings", "Sentence","Events", "Work", "MailSchedule", "Shopping","Time",  "OpinionJoke", "SelfIntroduction",  "Confirmation",  "Love",  "Meals", "MovieTravel",  "SingleWord",  "Conversation",  "Personality", "Greetings", "PhysicalCondition" };
	/// <summary>
	/// Filled by GenreClick.Start according to each button's parent anchor; a slot stays null until
	/// its button has started.
	/// </summary>
	public GenreClick[] listGenre = new GenreClick[MaxGenrePerPage];

	public string genreLabelUse;
	public string genreLabelUseENG;

	public GenreTotalRecordDao genreRecord;
	public int[] stageQuestionNumber = new int[MaxStagePerGenre];// 0 = stage1 1= stage2

	public GameObject objUpButton;
	public GameObject objDownButton;
	public GameObject objOptionbutton;
	public GameObject objHideGenre;
	
	public static GenreManager GetInst()
	{
		if (inst == null) {
			inst = new GenreManager ();
		}
		return inst;
	}

	public void GetScorePerfMaxquestion(string genre)
	{
		int genreMaxQuestion, genreMaxQuestionStage2,genreMaxQuestionStage1,genreMaxQuestionStage3;
		// get 1 genre max question
		genreMaxQuestion = GetStaticRecordDao.GetInst().GetTotalGenreQuestion (genre);
		// get score
		genreRecord = GetDynamicRecord.GetInst().GetTotalGenreScore (genre);

		// The three parts always add up to the total, with remainders going to later stages: 20
		// gives 20 / 3 = 6, then (20 - 6) / 2 = 7, then 20 - 6 - 7 = 7.
		genreMaxQuestionStage1 = genreMaxQuestion / 3;
		genreMaxQuestionStage2 = (genreMaxQuestion - genreMaxQuestionStage1) / 2;
		genreMaxQuestionStage3 = genreMaxQuestion - genreMaxQuestionStage1 - genreMaxQuestionStage2;

		stageQuestionNumber[0] = genreMaxQuestionStage1;
		stageQuestionNumber[1] = genreMaxQuestionStage2;
		stageQuestionNumber[2] = genreMaxQuestionStage3;
	}
	
	/// <summary>
	/// pos indexes the genre label arrays, and stagePos indexes the on-screen slot. A score of 90
	/// or more shows that stage's mark, and stage 3 at 90 or more swaps both earlier marks for the
	/// all-clear one.
	/// </summary>
	public void ShowClearStage(int pos, int stagePos)
	{
		GenreTotalRecordDao genreTotal = GetDynamicRecord.GetInst().GetTotalGenreScore(genreLabelsENG[pos]);
		if (genreTotal.Stage1 >= 90) {
			listGenre[stagePos].objStageClear1.SetActive(true);
		} 

		if (genreTotal.Stage2 >= 90) {
			listGenre[stagePos].objStageClear2.SetActive(true);
		} 
		
		if (genreTotal.Stage3 >= 90) {
			listGenre[stagePos].objStageCearAll.SetActive (true);
			listGenre[stagePos].objStageClear2.SetActive(false);
			listGenre[stagePos].objStageClear1.SetActive(false);
		} 	
	}

	public void DisplayGenreList(int pageNumber )	{		
		// With listPerPage at 6, the loop covers seven genres ending at this index: page 1 gives 6
		// and indexes 0 to 6, and page 3 gives 20 and indexes 14 to 20, the last of the 21 labels.
		genreCounter = (pageNumber * MaxGenrePerPage) - 1;
		int scorePos = 0;

		for (int genre = genreCounter - listPerPage; genre <= genreCounter; genre++)		{

			GetDynamicRecord.GetInst().GetScoreGenre(genreLabelsENG[genre]);

			if (listGenre[scorePos] == null) {
				return;
			}

			listGenre[scorePos].labelGenre.text = genreLabels [genre];		
			listGenre[scorePos].genreLabelENG = genreLabelsENG[genre];		
			listGenre[scorePos].genreLabel = genreLabels[genre];
			
			ShowClearStage(genre, scorePos);
			scorePos++;
		}
	}

	public void SelectReset()
	{
		foreach (GenreClick select in listGenre)
		{
			select.objGenreSelected.SetActive(false);
			select.objStageClear1.SetActive (false);
			select.objStageClear2.SetActive (false);
			select.objStageCearAll.SetActive(false);
		}
	}
	
	public void ResetWhiteSelect()
	{
		foreach (GenreClick select in listGenre)
		{
			select.objGenreSelected.SetActive(false);
		}
		
	}

}

/*
 * Fills the three rows of the genre list for one page. It is a lazily created singleton, and
 * GenreController and GenreList register each row's labels, marker and lock button into the three
 * slot arrays. DisplayTheGenre writes a page into those slots, taking scores from GetDynamicRecord
 * and question totals from GetStaticRecordDao. The two label arrays are parallel, 21 entries each:
 * genreLabels is displayed, and genreLabelsENG is the key for record lookups.
 */
using UnityEngine;

public class ListGenreManager
{
	private static ListGenreManager inst;

	private const int MaxGenreListPerPage = 3;

	public int genreCounter;
	private int listPerPage = 2;

	public GenreList[] objLockArchive = new GenreList[MaxGenreListPerPage];
	public UILabel[] labelGenreList = new UILabel[MaxGenreListPerPage];
	public TextMesh[] labelMaxScore = new TextMesh[MaxGenreListPerPage];
	public TextMesh[] labelScore = new TextMesh[MaxGenreListPerPage];
	public TextMesh[] labelPerformance = new TextMesh[MaxGenreListPerPage];
	public GameObject[] objDoneMarker = new GameObject[MaxGenreListPerPage];

	public string[] genreLabels = {"挨拶","自己紹介","電話","健康・体調","性格","確認・相づち",
		"買い物","食事","映画・旅行","意見・冗談","恋愛","勉強","イベント","時間","仕事","感情","文頭",
		"一言","会話の進行","感情表現","メール・スケジュール"};

	public string[] genreLabelsENG = {"Greetings","SelfIntroduction","PhoneCall","PhysicalCondition","Personality",
		"Confirmation","Shopping","Meals","MovieTravel","OpinionJoke","Love","Study","Events","Time",
		"Work","Feelings","Sentence","SingleWord","Conversation","EmotionalExpressions","MailSchedule"};

	public static ListGenreManager GetInst()
	{
		if(inst == null)
			inst = new ListGenreManager();

		return inst;
	}

	public void DisplayTheGenre(int pageNumber)
	{
		// Page p covers genre indices 3p−3 to 3p−1. Page 1 gives 0–2, and page 7 gives 18–20, the
		// last of the 21 labels.
		genreCounter = (pageNumber*MaxGenreListPerPage)-1;

		int i = 0;

		for(int j = genreCounter-listPerPage;j <= genreCounter; j++)
		{
			int score = GetDynamicRecord.GetInst().GetScoreGenre(genreLabelsENG[j]);

			if(labelGenreList[i] != null)
			{
				labelGenreList[i].text = genreLabels[j];
				int maxScore = GetStaticRecordDao.GetInst().GetTotalGenreQuestion(genreLabelsENG[j]);

				labelMaxScore[i].text = maxScore.ToString();
				labelScore[i].text = score.ToString();

				// A genre with no score yet has its archive button covered and its collider
				// disabled.
				if(score == 0)
				{
					objLockArchive[i].objNotFunctional.SetActive(true);
					objLockArchive[i].objArchivesList.GetComponent<BoxCollider>().enabled = false;
				}
				else
				{
					objLockArchive[i].objNotFunctional.SetActive(false);
					objLockArchive[i].objArchivesList.GetComponent<BoxCollider>().enabled = true;
				}


				// The marker is only ever switched on here, so HideMarker must run before another
				// page is drawn.
				if(score == maxScore)
				{
					objDoneMarker[i].SetActive(true);
				}

				// Shows one decimal, e.g. a score of 7 out of 30 gives "23.3 %". A full score is
				// written as "100 %" with no decimal.
				float percent = ((float)score/maxScore)*100.0f;
				if(percent == 100.0f)
				{
					labelPerformance[i].text = "100 %";
				}
				else
				{
					
					labelPerformance[i].text = percent.ToString("F1") + " %";
				}



				i++;
			}
		}


	}

	public void HideMarker()
	{
		foreach(GameObject obj in objDoneMarker)
		{
			obj.SetActive(false);
		}
	}


}

/*
 * Holds the state of the archive screen, which lists a genre's questions split into answered right
 * and answered wrong, five per page. It is a lazily created singleton rather than a component:
 * scene scripts hand it their buttons, rows and title in Awake, and GenreList.Archives calls
 * GetSpecificGenre to load a genre. PutTextCorrect and PutTextWrong each draw one page from a
 * cursor (posCorrect or posWrong), and PageController moves that cursor back to show the previous
 * page.
 */
using UnityEngine;
using System.Collections.Generic;

public class ArchiveManager
{
	private const int MaxTextPerPage = 5;
	private static ArchiveManager inst;

	public GameObject objNext;
	public GameObject objBack;
	public GameObject objCloseArchive;
	public GameObject objArchiveComponent;

	public UILabel labelGenreTitle;

	public bool isCorrect;
	public int stageUse;

	private List<GenreRecordDao> genreRecordDynamic;
	private List<DataQuestions> genreRecordStatic;

	private int recordCorrectCounter;
	private int recordWrongCounter;

	public int posCorrect;
	public int posWrong;

	private int[] listCorrectAnswer;
	private int[] listWrongAnswer;

	public TextBgController[] objText = new TextBgController[MaxTextPerPage];

	private string textBgName = "TextBg";
	public int positionClick;
	public string[] answerPosition = new string[MaxTextPerPage];

	public static ArchiveManager GetInst()
	{
		if(inst == null)
			inst = new ArchiveManager();

		return inst;
	}

	public void GetSpecificGenre(string Genre)
	{
		recordCorrectCounter = 0;
		recordWrongCounter = 0;
		posCorrect = 0;
		posWrong = 0;

		DisableObjText();

		genreRecordDynamic = GetDynamicRecord.GetInst().GetGenre(Genre);
		genreRecordStatic = GetStaticRecordDao.GetInst().GetGenre(Genre);

		listCorrectAnswer = new int[GenreManager.GetInst().stageQuestionNumber[stageUse]];
		listWrongAnswer = new int[GenreManager.GetInst().stageQuestionNumber[stageUse]];

		int startingpoint, totalElement;
		int totalQuestion = GetStaticRecordDao.GetInst().GetTotalGenreQuestion(Genre);

		// Selects the half-open record range [startingpoint, totalElement) for the stage, so
		// totalElement is an end index, not a count. With stageQuestionNumber {10, 15}, stage 0
		// reads records 0–9, stage 1 reads 10–24, and any other stageUse reads from 25 up to the
		// genre's last question.
		if(stageUse == 0)
		{
			startingpoint = 0;
			totalElement = GenreManager.GetInst().stageQuestionNumber[0];
		}
		else if (stageUse == 1)
		{
			startingpoint = GenreManager.GetInst().stageQuestionNumber[0];
			totalElement = GenreManager.GetInst().stageQuestionNumber[1]
				+ GenreManager.GetInst().stageQuestionNumber[0];
		}
		else
		{
			startingpoint = GenreManager.GetInst().stageQuestionNumber[1]
				+ GenreManager.GetInst().stageQuestionNumber[0];
			totalElement = totalQuestion;
		}

		// A Mistake of 1 puts the record in the correct list and 0 puts it in the wrong list; any
		// other value puts it in neither. The lists store record indices, so the static question
		// and answer can be looked up later.
		for(int i = startingpoint; i < totalElement; i++)
		{
			if(genreRecordDynamic[i].Mistake == 1)
			{
				listCorrectAnswer[recordCorrectCounter] = i;
				recordCorrectCounter++;
			}
			else if (genreRecordDynamic[i].Mistake == 0)
			{
				listWrongAnswer[recordWrongCounter] = i;
				recordWrongCounter++;
			}
		}


		objNext.SetActive(false);
		objBack.SetActive(false);

		isCorrect = true;

		PutTextCorrect(true);
	}

	public void DisableObjText()
	{
		foreach(TextBgController obj in objText)
		{
			obj.gameObject.SetActive(false);
		}
	}

	public void PutTextCorrect(bool resetPos)
	{
		DisableObjText();

		if(resetPos)
		{
			objBack.SetActive(false);
			posCorrect = 0;

			if(recordCorrectCounter > MaxTextPerPage)
			{
				objNext.SetActive(true);
			}
			else
			{
				objNext.SetActive(false);
			}
		}


		// Draws up to five rows starting at the cursor and moves the cursor past each row drawn.
		// With 12 correct records, the first call shows 0–4 (cursor 5) and the next shows 5–9. The
		// third shows 10–11 in rows 0 and 1, and rows 2–4 stay hidden.
		for(int i = 0; i < MaxTextPerPage && posCorrect < recordCorrectCounter; i++)
		{
			objText[i].gameObject.SetActive(true);
			objText[i].labelAnswer.text = genreRecordStatic[listCorrectAnswer[posCorrect]].Question;
			// answerPosition[i] keeps the answer for visible row i, so the row number that
			// TextController stores in positionClick finds it.
			answerPosition[i] = genreRecordStatic[listCorrectAnswer[posCorrect]].Answer;
			posCorrect++;

		}

		// Next stays visible only while records beyond this page are still undrawn.
		if(posCorrect == recordCorrectCounter)
		{
			objNext.SetActive(false);
		}
		else
		{
			objNext.SetActive(true);
		}

	}

	public void PutTextWrong(bool resetPos)
	{
		DisableObjText();

		if(resetPos)
		{
			objBack.SetActive(false);
			posWrong = 0;

			if(recordWrongCounter > MaxTextPerPage)
			{
				objNext.SetActive(true);
			}
			else
			{
				objNext.SetActive(false);
			}
		}

		for(int i = 0; i < MaxTextPerPage && posWrong < recordWrongCounter; i++)
		{
			objText[i].gameObject.SetActive(true);
			objText[i].labelAnswer.text = genreRecordStatic[listWrongAnswer[posWrong]].Question;
			answerPosition[i] = genreRecordStatic[listWrongAnswer[posWrong]].Answer;
			posWrong++;	

		}


		if(posWrong == recordWrongCounter)
		{
			objNext.SetActive(false);
		}
		else
		{
			objNext.SetActive(true);
		}


	}

	/// <summary>
	/// Shrinking each box collider to zero leaves the rows and buttons visible but stops them
	/// receiving clicks; ColliderEnable restores fixed sizes.
	/// </summary>
	public void ColliderDisable()
	{
		foreach(TextBgController colliderObj in objText)
		{
			colliderObj.GetComponent<BoxCollider>().size = new Vector3(0,0,0);
		}
		
		objNext.GetComponent<BoxCollider>().size = new Vector3(0,0,0);
		objBack.GetComponent<BoxCollider>().size = new Vector3(0,0,0);
		objCloseArchive.GetComponent<BoxCollider>().size = new Vector3(0,0,0);
	}

	public void ColliderEnable()
	{
		foreach(TextBgController colliderObj in objText)
		{
			colliderObj.GetComponent<BoxCollider>().size = new Vector3(606,146,0);
		}
		
		objNext.GetComponent<BoxCollider>().size = new Vector3(80,80,0);
		objBack.GetComponent<BoxCollider>().size = new Vector3(80,80,0);
		objCloseArchive.GetComponent<BoxCollider>().size = new Vector3(105,91,0);
	}


}

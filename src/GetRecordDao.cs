/*
 * Reads and writes the player's progress in the dynamic database through StorageManagerFacade.
 * GenreRecordDao rows carry a mistake mark per question from a table named "Dynamic" plus the
 * genre, and GenreTotalRecordDao rows come from UserTotalScore, one per genre. GameManager loads
 * both when a round starts and passes them back for saving at its end.
 */
using System.Collections.Generic;
using UnityEngine;
using SimpleSQL;
using System;

/// <summary>
/// One row per question; Mistake holds 2, 1 or 0 as set by GameManager.
/// </summary>
public class GenreRecordDao 
{
	[PrimaryKey]
	public int ID {get; set;}
	public int Mistake {get;set;}
}

public class GenreTotalRecordDao 
{
	[PrimaryKey]
	public int ID {get;set;} 
	public string Genre {get;set;}
	public int Total {get;set;}
	public int Stage1 {get;set;}//percentage
	public int Stage2 {get;set;}//percentage
	public int Stage3 {get;set;}//percentage
	/// <summary>
	/// Highest stage played, from 1 to 3.
	/// </summary>
	public int StagePlay {get;set;}
}

[Serializable]
public class GetDynamicRecord 
{
	#region Singleton
	private static GetDynamicRecord inst;

	/// <summary>
	/// Lazily created shared instance.
	/// </summary>
	public static GetDynamicRecord GetInst() { 
		if(inst == null)
			inst = new GetDynamicRecord(); return inst; 
	} 
#endregion

	/// <summary>
	/// Returns null, not an empty list, when the table has no rows.
	/// </summary>
	public List<GenreRecordDao> GetGenre(string Genre) 
	{
		var _record = SingletonMonoBehaviour<StorageManagerFacade>.Instance.QueryDynamicDB<GenreRecordDao>(
        "Select * From " + StorageManagerFacade.QuoteIdentifier("Dynamic" + Genre));
		if(_record.Count == 0)
		{
			Debug.LogError("there is no Genre" + Genre);
			return null;
		}
		return _record;
	}

	public GenreTotalRecordDao GetTotalGenreScore(string Genre)
	{
		var _record = SingletonMonoBehaviour<StorageManagerFacade>.Instance.QueryDynamicDB<GenreTotalRecordDao>(
        "Select * From UserTotalScore Where Genre = " + StorageManagerFacade.QuoteLiteral(Genre));
		// Returns null when no score row exists for the genre.
		if(_record.Count == 0 || _record[0] == null)
		{
			Debug.LogError("there is no Genre" + Genre);
			return null;
		}
		return _record[0];
	}

	/// <summary>
	/// Returns the Total of the genre's score row, or 0 when there is none.
	/// </summary>
	public int GetScoreGenre(string Genre)
	{
		var _record = SingletonMonoBehaviour<StorageManagerFacade>.Instance.QueryDynamicDB<GenreTotalRecordDao>(
        "Select * From UserTotalScore Where Genre = " + StorageManagerFacade.QuoteLiteral(Genre));
		if(_record.Count == 0 || _record[0] == null)
		{
			Debug.LogError("there is no Genre" + Genre);
			return 0;
		}
		return _record[0].Total;
	}

	/// <summary>
	/// Writes back only the current stage's rows, using the same index split as question picking.
	/// For example, counts 10 and 10 give stage 2 rows 10 to 19. genreRecord must have at least
	/// rangeEnd entries.
	/// </summary>
	public void UpdateRecord(List<GenreRecordDao> genreRecord, string Genre)
	{
		int rangeStart; int rangeEnd;
		// Reads stageUse from GameManager, so this has to be called while that round's state is
		// still current.
		if(GameManager.GetInst().stageUse == 0) {
			rangeStart = 0;
			rangeEnd = GenreManager.GetInst().stageQuestionNumber[0];
		} else if(GameManager.GetInst().stageUse == 1) {
			rangeStart = GenreManager.GetInst().stageQuestionNumber[0];
			rangeEnd = GenreManager.GetInst().stageQuestionNumber[0] + GenreManager.GetInst().stageQuestionNumber[1];
		} else {
			rangeStart = GenreManager.GetInst().stageQuestionNumber[0] + GenreManager.GetInst().stageQuestionNumber[1];
			rangeEnd = GameManager.GetInst().totalNumberQuestion;
		}	
		// Runs one UPDATE per row in the range.
		for(;rangeStart < rangeEnd; rangeStart++) {
			SingletonMonoBehaviour<StorageManagerFacade>.Instance.UpdateRecordGenreTable(genreRecord[rangeStart], Genre);
		}
	}

	public void UpdateTotalScore(GenreTotalRecordDao totalScore)
	{
		SingletonMonoBehaviour<StorageManagerFacade>.Instance.UpdateTotalScore(totalScore);
	}

	public void UpdateStagePlay(GenreTotalRecordDao totalScore)
	{
		SingletonMonoBehaviour<StorageManagerFacade>.Instance.UpdateStagePlay(totalScore);
	}
		
}

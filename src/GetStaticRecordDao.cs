/*
 * Reads question content from the static database through StorageManagerFacade using a lazily
 * created shared instance. GameManager calls GetGenre and GetTotalGenreQuestion when a round
 * starts.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class GetStaticRecordDao
{	
    #region Singleton
	private static GetStaticRecordDao inst;
	public static GetStaticRecordDao GetInst() { 
		if(inst == null)
			inst = new GetStaticRecordDao(); 
		return inst;
	} 
#endregion

	/// <summary>
	/// Table name is the genre itself, quoted as an identifier; returns null when it has no rows.
	/// </summary>
	public List<DataQuestions> GetGenre(string Genre) 
	{
		var _record = SingletonMonoBehaviour<StorageManagerFacade>.Instance.QueryStaticDB<DataQuestions>(
        "Select * From " + StorageManagerFacade.QuoteIdentifier(Genre));
		if(_record.Count == 0)
		{
			Debug.LogError("there is no Genre" + Genre);
			return null;
		}
		return _record;
	}

	public List<DataQuestions> GetAllQuestion()
	{
		var _record = SingletonMonoBehaviour<StorageManagerFacade>.Instance.QueryStaticDB<DataQuestions>(
		"Select * From Questions");
		if(_record.Count == 0)
		{
			Debug.LogError("there are no Records in Question Table");
			return null;
		}
		return _record;
	}

	/// <summary>
	/// Returns 0 when the genre has no count row, where GetGenre returns null.
	/// </summary>
	public int GetTotalGenreQuestion(string Genre)
	{
		var _record = SingletonMonoBehaviour<StorageManagerFacade>.Instance.QueryStaticDB<TotalGenre>(
		"SELECT * FROM TotalGenreQuestion WHERE Genre = " + StorageManagerFacade.QuoteLiteral(Genre));
		if(_record.Count == 0) {
			return 0;
		}
		return _record[0].Total;	
	}
}

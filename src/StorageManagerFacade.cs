/*
 * Owns the two SimpleSQL databases: static for questions and dynamic for player progress. It
 * offers generic queries and fixed UPDATE statements for them. The quoting helpers build names and
 * values that are placed straight into SQL text.
 */
using System;
using UnityEngine;

using System.Collections.Generic;
using SimpleSQL;

public class StorageManagerFacade : SingletonMonoBehaviour<StorageManagerFacade>{

	public SimpleSQLManager staticDB;

	public SimpleSQLManager dynamicDB;

	/// <summary>
	/// Doubles single quotes and wraps the value, so it's becomes 'it''s'; null becomes ''.
	/// </summary>
	public static string QuoteLiteral(string value)
	{
		return "'" + (value ?? "").Replace("'", "''") + "'";
	}

	/// <summary>
	/// Doubles double quotes and wraps the name in them, for table names made from genres.
	/// </summary>
	public static string QuoteIdentifier(string name)
	{
		return "\"" + (name ?? "").Replace("\"", "\"\"") + "\"";
	}

	#region update Dynamic
	public void UpdateRecordGenreTable(GenreRecordDao genreRecord, string Genre)
	{
		string stat = 
		"UPDATE " + QuoteIdentifier("Dynamic" + Genre) + 
		" SET Mistake = ?" +
		" WHERE ID = ?";
		// Values bind to the ? placeholders in order: Mistake, then ID.
		dynamicDB.Execute(stat, genreRecord.Mistake, genreRecord.ID);	
	}

	public void UpdateTotalScore(GenreTotalRecordDao totalScore) 
	{
		string stat = 
		"UPDATE UserTotalScore SET Total = ?" 
		+ ",Stage1 = ?"
		+ ",Stage2 = ?"
		+ ",Stage3 = ?"
		+ " WHERE Genre = ?";
		// Argument order must match the placeholders: Total, Stage1, Stage2, Stage3, then Genre.
		dynamicDB.Execute(stat, totalScore.Total, totalScore.Stage1, totalScore.Stage2, totalScore.Stage3, totalScore.Genre);
	}
	#endregion

	#region update StagePlay
	public void UpdateStagePlay(GenreTotalRecordDao totalScore)
	{
		string stat =
		"UPDATE UserTotalScore SET StagePlay = ? WHERE Genre = ?";
		dynamicDB.Execute(stat, totalScore.StagePlay, totalScore.Genre);
	}
	#endregion

	#region query dynamic
	public List<T> QueryDynamicDB<T>(string sql) where T : new()
	{
		return dynamicDB.Query<T>(sql);
	}
	#endregion

	#region all query
	public List<T> QueryStaticDB<T>(string sql) where T : new()
	{
		return staticDB.Query<T>(sql);
	}
	#endregion
}

/*
 * Row shapes read through SimpleSQL: one question with its genre, correct answer and two wrong
 * answers, and a question count per genre.
 */
using UnityEngine;
using SimpleSQL;

public class DataQuestions 
{	
	[PrimaryKey]
	public int ID { get; set; }
	public string Genre { get; set; }
	public string Question { get; set; }
	public string Answer { get; set; }
	public string Mistake1 { get; set; }
	public string Mistake2 { get; set; }
}

public class TotalGenre 
{
	[PrimaryKey]
	public string Genre { get; set; }
	public int Total { get; set; }
}

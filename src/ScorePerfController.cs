/*
 * Hands the score, maximum-question and performance labels to GenreManager in Awake so it can
 * write into them.
 */
using UnityEngine;

public class ScorePerfController : MonoBehaviour 
{
	public UILabel labelScore;
	public UILabel labelMaxQuestion;
	public UILabel labelPerformance;

	private void Awake()
	{

		GenreManager.GetInst().labelScore = labelScore;
		GenreManager.GetInst().labelPerformance = labelPerformance;	
		GenreManager.GetInst().labelMaxQuestion = labelMaxQuestion;
	}
}

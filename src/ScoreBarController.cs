/*
 * Gives GameManager the score bar's labels and moving block when it wakes. This has to happen
 * before GetTypeGenre, which writes to these labels and reads the block's start X.
 */
using UnityEngine;

public class ScoreBarController : MonoBehaviour
{
	public UILabel labelTotalQuestion;

	public UILabel labelScore;

	public UILabel labelPercent;

	public GameObject objBlock;

	public UILabel labelGenreTitle;

	public UILabel labelBestScore;

	void Awake()
	{
		GameManager.GetInst().labelTotalQuestion = labelTotalQuestion;
		GameManager.GetInst().labelScore = labelScore;
		GameManager.GetInst().labelPercentage = labelPercent;
		GameManager.GetInst().objBlock = objBlock;
		GameManager.GetInst().labelGenreTitle = labelGenreTitle;
		GameManager.GetInst().labelBestScore = labelBestScore;
	}
}

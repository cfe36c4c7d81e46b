/*
 * Registers one row of the genre list with ListGenreManager. In Start it hides the row's done
 * marker. It then uses the parent object's name (AnchorList01, 02 or 03) to store its genre label,
 * score, maximum, percentage text and marker at slot 0, 1 or 2. A parent with another name
 * registers nothing. Finally it calls DisplayTheGenre(1), so page 1 is redrawn each time a row
 * registers.
 */
using UnityEngine;

public class GenreController : MonoBehaviour 
{

	public UILabel labelGenreList;
	public TextMesh  labelMaxScore;
	public TextMesh  labelScore;
	public TextMesh  labelPerformance;
	public GameObject objDoneMarker;

	private void Start()
	{
		objDoneMarker.SetActive(false);

		if(gameObject.transform.parent.gameObject.name == "AnchorList01")
		{
			ListGenreManager.GetInst().labelGenreList[0] = labelGenreList;
			ListGenreManager.GetInst().labelMaxScore[0] = labelMaxScore;
			ListGenreManager.GetInst().labelScore[0] = labelScore;
			ListGenreManager.GetInst().labelPerformance[0] = labelPerformance;
			ListGenreManager.GetInst().objDoneMarker[0] = objDoneMarker;
		}
		else if (gameObject.transform.parent.gameObject.name == "AnchorList02")
		{
			ListGenreManager.GetInst().labelGenreList[1] = labelGenreList;
			ListGenreManager.GetInst().labelMaxScore[1] = labelMaxScore;
			ListGenreManager.GetInst().labelScore[1] = labelScore;
			ListGenreManager.GetInst().labelPerformance[1] = labelPerformance;
			ListGenreManager.GetInst().objDoneMarker[1] = objDoneMarker;
		}
		else if (gameObject.transform.parent.gameObject.name == "AnchorList03")
		{
			ListGenreManager.GetInst().labelGenreList[2] = labelGenreList;
			ListGenreManager.GetInst().labelMaxScore[2] = labelMaxScore;
			ListGenreManager.GetInst().labelScore[2] = labelScore;
			ListGenreManager.GetInst().labelPerformance[2] = labelPerformance;
			ListGenreManager.GetInst().objDoneMarker[2] = objDoneMarker;
		}


		ListGenreManager.GetInst().DisplayTheGenre(1);
	}


}

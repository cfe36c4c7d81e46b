/*
 * Two-step genre tutorial: each call hides the current panel and shows the next; after the second,
 * the popup destroys itself, and later calls return early.
 */
using UnityEngine;

public class PopupGenreToturialController : MonoBehaviour
{
	private const int MaxGenreTutorial = 2;
	private int tutorialNumber = 0;
	public GameObject[] objTutorial=new GameObject[MaxGenreTutorial];

	public void TutorialCollider()
	{
		if (tutorialNumber >= MaxGenreTutorial)
			return;
		
		objTutorial [tutorialNumber].SetActive (false);
		
		tutorialNumber++;
		
		if(tutorialNumber < MaxGenreTutorial)
			objTutorial[tutorialNumber].SetActive(true);
		else
		{
			Destroy(gameObject);
		}
	}
}

/*
 * Steps through up to five tutorial panels: each call hides the current panel and shows the next;
 * after the fifth, restores normal time scale and destroys itself.
 */
using UnityEngine;

public class GameTutorialController : MonoBehaviour 
{
	private const int MaxTutorial = 5;
	private int tutorialNumber = 0;
	public GameObject[] objGameTutorial=new GameObject[MaxTutorial];

	public void GameTutorialCollider()
	{
		if (tutorialNumber >= MaxTutorial)
			return;

		objGameTutorial [tutorialNumber].SetActive (false);

		tutorialNumber++;

		if(tutorialNumber < MaxTutorial)
			objGameTutorial[tutorialNumber].SetActive(true);
		else
		{
			Time.timeScale=1;
			Destroy(gameObject);
		}
	}
}

using UnityEngine;

public class PopupGenreToturialController : MonoBehaviour
{
	private const int MaxGenreTutorial = 2;
	private int tutorialNumber = 0;
	public GameObject[] objTutorial=new GameObject[2];

	/// <summary>
	/// Steps through two overlays, then destroys itself; later taps do nothing.
	/// </summary>
	public void TutorialCollider()
	{
		if (tutorialNumber >= 2)
			return;
		
		objTutorial [tutorialNumber].SetActive (false);
		
		tutorialNumber++;
		
		if(tutorialNumber < 2)
			objTutorial[tutorialNumber].SetActive(true);
		else
		{
			Destroy(gameObject);
		}
	}
}

/*
 * Steps through three tutorial panels, one per tap, then destroys itself.
 */
using UnityEngine;

public class PopupStageTutorialController : MonoBehaviour {

	private const int MaxGenreTutorial = 3;
	private int tutorialNumber = 0;
	public GameObject[] objTutorial = new GameObject[MaxGenreTutorial];
	
	public void TutorialCollider(){
		if (tutorialNumber >= MaxGenreTutorial)
			return;

		objTutorial [tutorialNumber].SetActive (false);
		// From step 2 the count becomes 3, so the popup is destroyed instead of showing another
		// panel.
		tutorialNumber++;
		if (tutorialNumber < MaxGenreTutorial) {
			objTutorial [tutorialNumber].SetActive (true);
		} else {
			Destroy(gameObject);
		}
	}

}

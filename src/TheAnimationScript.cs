/*
 * Plays the right or wrong answer effect and then moves the round on. On Start each instance
 * stores itself in GameManager by its object name and hides itself. StartTheAnimation creates the
 * effect, fades it for one second, then hides the highlight, turns answers back on, loads the next
 * question and destroys the effect.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class TheAnimationScript : MonoBehaviour
{	
	private GameObject AnswerAnimation;

	void Start()
	{
		// Only an object named AnchorCorrectAnim counts as the right-answer effect; any other name
		// becomes the wrong-answer one.
		if(gameObject.name == "AnchorCorrectAnim" ) 
		{
			GameManager.GetInst().objCorrectAnimation = gameObject;
		}
		else
		{
			GameManager.GetInst().objWrongAnimation = gameObject;
		}
		gameObject.SetActive(false);
	}

	public void StartTheAnimation(string theAnim)
	{	
		AnswerAnimation = SingletonMonoBehaviour<PrefabFactoryFacade>.Instance.Show(theAnim, gameObject, "common");
		StartCoroutine(StartCountDown(0));
	}

	private IEnumerator StartCountDown(int sec)
	{	
		// Starting from 0, the loop runs once: a one-second fade, then a one-second wait.
		while(sec < 1)
		{	
			iTween.FadeTo (AnswerAnimation, iTween.Hash ("amount", 0f, "time", 1f));
			sec++;
			yield return new WaitForSeconds(1);
		}
		// Must run before SetTheQuestionAndAnswer, which draws a new correctAnswerPosition.
		GameManager.GetInst().objCorrectShow[GameManager.GetInst().correctAnswerPosition].SetActive(false);
		GameManager.GetInst().EnableColliderAnswer();
		GameManager.GetInst().SetTheQuestionAndAnswer();
		Destroy(AnswerAnimation);
	}
}

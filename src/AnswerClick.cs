/*
 * Links each of three answer buttons to GameManager by slot. In Awake the button's object name
 * (AnchorAnswer01, 02 or 03) picks slot 0, 1 or 2, and the button's label, click collider and
 * correct marker are stored in GameManager's arrays at that slot. A click then reports the same
 * slot number to GameManager.UserIsCorrectOrWrong. An object with any other name registers
 * nothing, and its clicks do nothing.
 */
using UnityEngine;

public class AnswerClick : MonoBehaviour 
{
	public GameObject objColliderClick;
	public UILabel labelAnswer;
	public GameObject objCorrect;

	private string answer1 = "AnchorAnswer01";
	private string answer2 = "AnchorAnswer02";
	private string answer3 = "AnchorAnswer03";

	private void Awake()
	{
		if(gameObject.name == answer1)
		{
			GameManager.GetInst().labelAnswer[0] = labelAnswer;
			GameManager.GetInst().objColliderDisable[0] = objColliderClick;
			GameManager.GetInst().objCorrectShow[0] = objCorrect;
		}
		else if (gameObject.name == answer2)
		{
			GameManager.GetInst().labelAnswer[1] = labelAnswer;
			GameManager.GetInst().objColliderDisable[1] = objColliderClick;
			GameManager.GetInst().objCorrectShow[1] = objCorrect;
		}
		else if (gameObject.name == answer3)
		{
			GameManager.GetInst().labelAnswer[2] = labelAnswer;
			GameManager.GetInst().objColliderDisable[2] = objColliderClick;
			GameManager.GetInst().objCorrectShow[2] = objCorrect;
		}
	}

	public void  AnswerButton()
	{

		if(gameObject.name == answer1)
		{
			GameManager.GetInst().UserIsCorrectOrWrong(0);
		}
		else if (gameObject.name == answer2)
		{
			GameManager.GetInst().UserIsCorrectOrWrong(1);
		}
		else if (gameObject.name == answer3)
		{
			GameManager.GetInst().UserIsCorrectOrWrong(2);
		}
	}
}

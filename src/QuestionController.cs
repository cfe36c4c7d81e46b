/*
 * When it wakes, gives GameManager the question text label and the question counter label.
 */
using UnityEngine;

public class QuestionController : MonoBehaviour
{
	public UILabel labelQuestion;

	public UILabel labelQuestionNumber;

	void Awake()
	{
		GameManager.GetInst().labelQuestionNumber = labelQuestionNumber;
		GameManager.GetInst().labelQuestion = labelQuestion;
	}
}

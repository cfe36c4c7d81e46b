/*
 * Sends the configured method name as a message to the target object on each click.
 */
using UnityEngine;

public class OnClickListener : MonoBehaviour
{
	public string methodName;
	public GameObject target;

	public void OnClick()
	{
		target.SendMessage(methodName);
	}
}

/*
 * Button handler that passes the press to the owner's Back method.
 */
using UnityEngine;

public class PartBackController : IxdaLixPartableBehaviour<IBackable>
{
	public void Button()
	{
		owner.Back();
	}
}

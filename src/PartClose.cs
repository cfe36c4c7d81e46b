/*
 * Button handler that passes the press to the owner's Close method.
 */
using UnityEngine;

public class PartClose : IxdaLixPartableBehaviour<IClosable>{

	public void Button()
	{
		owner.Close();
	}
}

/*
 * A common base for parts; GetPart returns the GameObject this component sits on.
 */
using UnityEngine;

public class IxdaLixPartBase : MonoBehaviour {
	
	public GameObject GetPart() {
		return gameObject;
	}

}

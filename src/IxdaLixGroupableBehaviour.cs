using UnityEngine;

/// <summary>
/// Ixdalix groupable.
/// </summary>
public class IxdaLixGroupableBehaviour<T> : MonoBehaviour where T : class {
	public MonoBehaviour target;

	// オーナークラス
	protected T owner;

	// Use this for initialization
	protected virtual void Awake ()
	{
		// Owner stays null unless target itself implements T; the lookup then takes the first T
		// component on target's GameObject.
		if (target is T) {
			owner = target.GetComponent (typeof(T)) as T;
		} else {
			Debug.LogError (target.name + "should implement " + typeof(T).Name);
		}
	}

}

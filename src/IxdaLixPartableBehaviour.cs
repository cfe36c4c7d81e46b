using UnityEngine;

/// <summary>
/// Ixdalix partable.
/// </summary>
public class IxdaLixPartableBehaviour<T> : IxdaLixPartBase, IIxdaLixPartable where T : class {

	protected T owner;

	/// <summary>
	/// Sets the part of.
	/// </summary>
	/// <param name="owner">Owner.</param>
	public void PartOf(GameObject owner) {
		if (owner == null) {
			Debug.Log (gameObject.name + " 's owner is null");
		}
		
		// Takes the first T component on the owner's object. If there is none, owner stays null
		// and an error is logged.
		this.owner = owner.GetComponent (typeof(T)) as T;
		if (this.owner == null) {
			Debug.LogError (owner.name +" should have "+  typeof(T).Name +"by" + gameObject.name);
		}
	}


}

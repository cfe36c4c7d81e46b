/*
 * Gives each subclass T one shared instance. Instance lazily finds an active T in the scene and
 * caches it, and Awake destroys any extra component that is not the cached one.
 */
using UnityEngine;

/// <summary>
/// シングルトンクラス.
/// 使い方.
/// シーン上にこのクラスを継承したクラスを配置する。
/// </summary>
public class SingletonMonoBehaviour<T> : MonoBehaviour where T : MonoBehaviour {
	
	// インスタンス.
	private static T instance;
	
	// Singleton.
	public static T Instance {
		get {
			if (instance == null) {
				instance = (T)FindObjectOfType (typeof(T));

				if (instance == null) {
					Debug.LogError (typeof(T) + " is nothing");
				} 
			}
			
			return instance;
		}
	}

	protected virtual void Awake() {
		CheckInstance ();
	}

	/// <summary>
	/// Checks the instance.
	/// </summary>
	protected bool CheckInstance() {
		if (this == Instance) {
			return true;
		}

		// Destroy(this) removes only this component, not its GameObject.
		Destroy(this);
		return false;
	}
}

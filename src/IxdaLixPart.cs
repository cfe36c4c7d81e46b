using UnityEngine;

/// <summary>
/// IxdaLixPart クラス
/// オーナーがパーツを持つ。
/// そのためオーナーにアサインして、オーナーがこのコンポーネントを持たせる。
/// </summary>
public class IxdaLixPart : MonoBehaviour {

	/// <summary>
	/// 親のゲームオブジェクト
	/// </summary>
	public GameObject owner;

	/// <summary>
	/// パーツのゲームオブジェクト
	/// </summary>
	[HideInInspector]
	public GameObject part;

	/// <summary>
	/// パーツのプレハブ名 resource
	/// </summary>
	public string prefabName;

	/// <summary>
	/// 自動でPartを作る。
	/// </summary>
	public bool autoCreate = true;

	// Use this for initialization
	void Awake () {

		// With autoCreate off, CreatePart must be called by hand before part is read.
		if( autoCreate) {
			CreatePart();
		}
	}

	void Destory() {
		Destroy(transform.GetChild(0).gameObject);
	}

	// コンポーネントの情報からパーツを作る
	public void CreatePart() {

		GameObject partObj = null;

		if( prefabName == null) {
			Debug.LogError("prefabName is null:"+gameObject.name);
		}

		// The part is created under this object. A null prefabName is only logged, and the call
		// still goes ahead.
		partObj = PrefabFactoryFacade.Instance.Show(prefabName, gameObject, "common");

		//--------------------
		// パーツクラスがあればパーツに所属する
		//--------------------
		IIxdaLixPartable ixdaLixPartable = partObj.GetComponent(typeof(IIxdaLixPartable)) as IIxdaLixPartable;
		// The part is bound to owner only if it implements IIxdaLixPartable and owner is assigned;
		// otherwise the part stays unbound.
		if(ixdaLixPartable != null &&  owner != null) {

			ixdaLixPartable.PartOf(owner);
		}
		
		part = partObj;
	}

	

}

/*
 * Declares only delegate types, nested in a MonoBehaviour, so callers name them as
 * DelegateList.OnYes and so on. The component itself holds no state or behaviour.
 */
using UnityEngine;

public class DelegateList : MonoBehaviour {

	// ローディング終了時に呼ばれるデリゲート。ロードしたローディングプレハブインスタンスがパラメータとして渡される
	public delegate void OnFinishLoad (GameObject loading );

	// 終了時。
	public delegate void OnFinish ();

	public delegate void OnClose();
	// 〜した時に呼ばれるイベント
	public delegate void OnDie();

	public delegate void OnRecovery();

	// GameObject を返すデリゲート。
	public delegate GameObject GetTargetAnchor();

	public delegate void OnYes();

	public delegate void OnNo();

	public delegate void OnNext();
}

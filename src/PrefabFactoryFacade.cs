/*
 * Caches prefabs loaded from Resources under the Prefab folder, keyed by name, and records which
 * tag each load belongs to so groups can be released together. Show loads on demand under the
 * common tag, then instantiates a copy under a parent with a reset local transform. Tag loading
 * reads name lists from MyConst.prefabNameMap, either at once or one prefab per frame. Unloading
 * removes cache entries, then frees unused assets and runs a garbage collection.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class PrefabFactoryFacade : SingletonMonoBehaviour<PrefabFactoryFacade> {
	private const string commonTag = "common";
	public Dictionary<string, GameObject> loadedPrefabMap = new Dictionary<string, GameObject>();
	public Dictionary<string, List<string>> loadedPrefabRecordMap = new Dictionary<string, List<string>>();

	/// <summary>
	/// Unity appends "(Clone)" to instantiated names, so "PopupStage(Clone)" maps back to the
	/// "PopupStage" key; the tag record list still keeps the name.
	/// </summary>
	public void RemoveFromMemory(GameObject gameObject) {
		var name = gameObject.name.Replace("(Clone)", string.Empty);
		if (this.loadedPrefabMap.ContainsKey(name)) {
			this.loadedPrefabMap.Remove(name);
		} else {
			Debug.LogError("there is no prefabName in loadedPrefabMap :" + name);
		}
	}

	/// <summary>
	/// Loading a cached name is a no-op, so a name stays recorded only under the tag of its first
	/// load.
	/// </summary>
	public void Load(string prefabName, string tag = commonTag) {
		if (this.loadedPrefabMap.ContainsKey(prefabName)) {
			Debug.Log("prefabName:" + prefabName + "is already loaded");
			return;
		}

		var prefab = Resources.Load<GameObject>("Prefab/" + prefabName);

		this.loadedPrefabMap.Add(prefabName, prefab);

		if (!this.loadedPrefabRecordMap.ContainsKey(tag)) {
			this.loadedPrefabRecordMap.Add(tag, new List<string>());
		}

		this.loadedPrefabRecordMap[tag].Add(prefabName);
	}

	public void LoadByTag(string tag) {
		var prefabNameList = MyConst.prefabNameMap[tag];

		foreach (var prefabName in prefabNameList) {
			this.Load(prefabName, tag);
		}
	}

	public void LoadByTagAsync(string tag, DelegateList.OnFinishLoad onFinishLoad, GameObject loading) {
		this.StartCoroutine(this.LoadByTagCoroutine(tag, onFinishLoad, loading));
	}

	/// <summary>
	/// Yielding after each load spreads the work over frames; the callback receives the loading
	/// object after the last one.
	/// </summary>
	private IEnumerator LoadByTagCoroutine(string tag, DelegateList.OnFinishLoad onFinishLoad, GameObject loading) {
		var prefabNameList = MyConst.prefabNameMap[tag];
		foreach (var prefabName in prefabNameList) {
			this.Load(prefabName, tag);
			yield return null;
		}

		if (onFinishLoad != null) {
			onFinishLoad(loading);
		}
	}

	/// <summary>
	/// The tag must have a record list, or the dictionary indexer throws.
	/// </summary>
	public void UnLoadByTag(string tag) {
		var recordList = this.loadedPrefabRecordMap[tag];

		foreach (var prefabName in recordList) {
			this.loadedPrefabMap.Remove(prefabName);
		}

		this.loadedPrefabRecordMap.Remove(tag);
		this.Clean();
	}

	public void UnLoadCommon() {
		var recordList = this.loadedPrefabRecordMap[PrefabFactoryFacade.commonTag];

		foreach (var prefabName in recordList) {
			this.loadedPrefabMap.Remove(prefabName);
		}

		this.loadedPrefabRecordMap.Remove(PrefabFactoryFacade.commonTag);
		this.Clean();
	}

	/// <summary>
	/// Replacing both maps forgets every cached prefab and tag record at once.
	/// </summary>
	public void UnLoadAll() {
		this.loadedPrefabMap = new Dictionary<string, GameObject>();
		this.loadedPrefabRecordMap = new Dictionary<string, List<string>>();
		this.Clean();
	}

	private void Clean() {
		Resources.UnloadUnusedAssets();
		GC.Collect();
	}

	public GameObject Show(string prefabName, GameObject parent, string tag = commonTag) {
		if (!this.loadedPrefabMap.ContainsKey(prefabName)) {
			this.Load(prefabName, PrefabFactoryFacade.commonTag);
		}

		var prefab = this.loadedPrefabMap[prefabName];
		if (prefab == null) {
			Debug.LogError("failed to load prefab:" + prefabName);
		}

		var copy = (GameObject)Instantiate(prefab);
		copy.transform.parent = parent.transform;
		copy.transform.localPosition = new Vector3(0, 0, 0);
		copy.transform.localRotation = Quaternion.identity;
		copy.transform.localScale = new Vector3(1, 1, 1);
		return copy;
	}
}

/*
 * Holds a sprite cache and two clearing steps: ClearAllSprites empties the cache first so its
 * sprites can count as unused, then unloads unused assets and collects garbage, while
 * ClearUnUsedSprites only unloads unreferenced assets, as PopUpManager.Dismiss uses.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class SpriteFactoryFacade : SingletonMonoBehaviour<SpriteFactoryFacade> {
	public int version = 1;
	public Dictionary<string, Sprite> loadedSpriteMap = new Dictionary<string, Sprite>();
	public Dictionary<string, Queue<OnLoadFinish>> loadedSpriteQueueMap = new Dictionary<string, Queue<OnLoadFinish>>();

	public delegate void OnLoadFinish(Sprite sprite);

	public static object guard = new object();

	public void ClearAllSprites() {
		Debug.Log("ClearSprites");
		this.loadedSpriteMap.Clear();
		Resources.UnloadUnusedAssets();
		GC.Collect();
	}

	public void ClearUnUsedSprites() {
		Debug.Log("ClearUnUsedSprites");
		Resources.UnloadUnusedAssets();
	}
}

/*
 * Keeps the shown screen instances under the screen parent object and swaps between them. Every
 * Show method dismisses all popups, destroys all tracked screens, which also empties the prefab
 * factory's caches, then instantiates the requested screen prefab, reloading it from Resources.
 * Dismiss removes a single screen and by default also clears the cache.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class ScreenManager : SingletonMonoBehaviour<ScreenManager> {
	public GameObject screen;

	private string homeScreen = "ScreenMenu";

	private string gameScreen = "ScreenGamePaidVersion";

	private string gameScreenFreeVersion = "ScreenGameFreeVersion";

	private string genreScreen = "NewScreenGenre";

	private string archiveScreen = "ScreenArchives";

	private List<GameObject> nowShownScreen = new List<GameObject>();

	/// <summary>
	/// Returns the live list, so callers' changes affect the tracked screens.
	/// </summary>
	public List<GameObject> GetNowShownScreen() {
		return this.nowShownScreen;
	}

	public void DismissAllScreen() {
		foreach (var gameObject in this.nowShownScreen) {
			UnityEngine.Object.Destroy(gameObject);
		}

		this.nowShownScreen.Clear();
		// Screens and popups are all built through the factory, so this drops every cached prefab,
		// not just screen ones.
		SingletonMonoBehaviour<PrefabFactoryFacade>.Instance.UnLoadAll();
	}

	public void Dismiss(GameObject gameObject, bool unLoadAll = true) {
		if (this.nowShownScreen.Contains(gameObject)) {
			this.nowShownScreen.Remove(gameObject);
		}

		UnityEngine.Object.Destroy(gameObject);

		// Passing false keeps cached prefabs loaded.
		if (unLoadAll) {
			SingletonMonoBehaviour<PrefabFactoryFacade>.Instance.UnLoadAll();
		}
	}

	/// <summary>
	/// Popups go first so none remain over the new screen; the prefab is reloaded because
	/// DismissAllScreen emptied the cache.
	/// </summary>
	public GameObject ShowScreen(string prefabName) {
		SingletonMonoBehaviour<PopUpManager>.Instance.DismissAllPopUp();
		this.DismissAllScreen();
		var screen = SingletonMonoBehaviour<PrefabFactoryFacade>.Instance.Show(prefabName, this.screen);
		this.nowShownScreen.Add(screen);
		return screen;
	}

	public void ShowScreenMenu() {
		SingletonMonoBehaviour<PopUpManager>.Instance.DismissAllPopUp();
		this.DismissAllScreen();
		var screen = SingletonMonoBehaviour<PrefabFactoryFacade>.Instance.Show(this.homeScreen, this.screen);
		this.nowShownScreen.Add(screen);
	}

	public void ShowScreenGame() {
		SingletonMonoBehaviour<PopUpManager>.Instance.DismissAllPopUp();
		this.DismissAllScreen();
		var screen = SingletonMonoBehaviour<PrefabFactoryFacade>.Instance.Show(this.gameScreen, this.screen);
		this.nowShownScreen.Add(screen);
	}

	public void ShowScreenGameFreeVersion() {
		SingletonMonoBehaviour<PopUpManager>.Instance.DismissAllPopUp();
		this.DismissAllScreen();
		var screen = SingletonMonoBehaviour<PrefabFactoryFacade>.Instance.Show(this.gameScreenFreeVersion, this.screen);
		this.nowShownScreen.Add(screen);
	}

	public void ShowGenreList() {
		SingletonMonoBehaviour<PopUpManager>.Instance.DismissAllPopUp();
		this.DismissAllScreen();
		var genreList = SingletonMonoBehaviour<PrefabFactoryFacade>.Instance.Show(this.genreScreen, this.screen);
		this.nowShownScreen.Add(genreList);
	}

	public void ShowArchive() {
		SingletonMonoBehaviour<PopUpManager>.Instance.DismissAllPopUp();
		this.DismissAllScreen();
		var archive = SingletonMonoBehaviour<PrefabFactoryFacade>.Instance.Show(this.archiveScreen, this.screen);
		this.nowShownScreen.Add(archive);
	}
}

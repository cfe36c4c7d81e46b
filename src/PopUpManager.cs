/*
 * Tracks popup instances created from prefabs under the popUp parent object, so they can be closed
 * one at a time or all at once. Each named Show method first destroys every open popup, then
 * instantiates its prefab through the prefab factory and records it in nowShownPopUp.
 * ScreenManager also calls DismissAllPopUp before it swaps screens.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class PopUpManager : SingletonMonoBehaviour<PopUpManager> {
	public GameObject popUp;

	public List<GameObject> nowShownPopUp = new List<GameObject>();

	private string gameoverPopup = "PopupGameOver";

	private string optionPopup = "PopupOption";

	private string optionPopupGenre = "PopupOptionGenre";

	private string settingsPopup = "PopupSettings";

	private string archivePopup = "PopupArchiveQuestion";

	private string tutorialPopup = "PopupGenreTutorial";

	private string tutorialStagePopup = "PopupStageTutorial";

	private string gametutorialPopup = "PopupGameTutorial";

	private string stagePopup = "PopupStage";

	/// <summary>
	/// Instantiates any prefab by name without closing other popups. Depth 1 leaves the copy at
	/// local z 0; depth 3 gives -10 * (3 - 1) = -20, so each deeper level gets its own z offset.
	/// </summary>
	public GameObject ShowPopUp(string prefabName, int depth = 1) {
		var popup = SingletonMonoBehaviour<PrefabFactoryFacade>.Instance.Show(prefabName, this.popUp);
		this.nowShownPopUp.Add(popup);

		if (depth >= 2) {
			popup.transform.SetLocalPositionZ(-10 * (depth - 1));
		}

		return popup;
	}

	/// <summary>
	/// Takes one popup out of the list if present, drops its prefab from the factory cache,
	/// destroys it, then asks Unity to unload sprite assets no longer referenced.
	/// </summary>
	public void Dismiss(GameObject gameObject) {
		if (this.nowShownPopUp.Contains(gameObject)) {
			Debug.Log(gameObject.name + "is not contained in popup list:");
			this.nowShownPopUp.Remove(gameObject);
		}

		SingletonMonoBehaviour<PrefabFactoryFacade>.Instance.RemoveFromMemory(gameObject);
		UnityEngine.Object.Destroy(gameObject);
		SingletonMonoBehaviour<SpriteFactoryFacade>.Instance.ClearUnUsedSprites();
	}

	/// <summary>
	/// True while at least one tracked popup exists.
	/// </summary>
	public bool isShownPopUp() {
		if (this.nowShownPopUp.Count == 0) {
			return false;
		}

		return true;
	}

	/// <summary>
	/// Destroys every shown popup and empties the list.
	/// </summary>
	public void DismissAllPopUp() {
		// Unlike Dismiss, this leaves the prefab cache untouched, so reopening the same popup
		// reuses the loaded prefab; Unity finishes each Destroy at the end of the frame.
		foreach (var gameObject in this.nowShownPopUp) {
			UnityEngine.Object.Destroy(gameObject);
		}

		this.nowShownPopUp.Clear();
	}

	public void ShowPopupOptionGenre() {
		this.DismissAllPopUp();
		var option = SingletonMonoBehaviour<PrefabFactoryFacade>.Instance.Show(this.optionPopupGenre, this.popUp);
		this.nowShownPopUp.Add(option);
	}

	public void ShowPopupOption() {
		this.DismissAllPopUp();
		var option = SingletonMonoBehaviour<PrefabFactoryFacade>.Instance.Show(this.optionPopup, this.popUp);
		this.nowShownPopUp.Add(option);
	}

	public void ShowPopUpGameover() {
		this.DismissAllPopUp();
		var gameover = SingletonMonoBehaviour<PrefabFactoryFacade>.Instance.Show(this.gameoverPopup, this.popUp);
		this.nowShownPopUp.Add(gameover);
	}

	public void ShowPopupSettings() {
		this.DismissAllPopUp();
		var settings = SingletonMonoBehaviour<PrefabFactoryFacade>.Instance.Show(this.settingsPopup, this.popUp);
		this.nowShownPopUp.Add(settings);
	}

	public void ShowPopupArchive() {
		this.DismissAllPopUp();
		var archive = SingletonMonoBehaviour<PrefabFactoryFacade>.Instance.Show(this.archivePopup, this.popUp);
		this.nowShownPopUp.Add(archive);
	}

	public void ShowPopupGenreTutorial() {
		this.DismissAllPopUp();
		var tutorial = SingletonMonoBehaviour<PrefabFactoryFacade>.Instance.Show(this.tutorialPopup, this.popUp);
		this.nowShownPopUp.Add(tutorial);
	}

	/// <summary>
	/// Does not dismiss open popups, so this one is added beside them.
	/// </summary>
	public void ShowPopupStageTutorial() {
		var tutorial = SingletonMonoBehaviour<PrefabFactoryFacade>.Instance.Show(this.tutorialStagePopup, this.popUp);
		this.nowShownPopUp.Add(tutorial);
	}

	public void ShowPopupGameTutorial() {
		this.DismissAllPopUp();
		var tutorial = SingletonMonoBehaviour<PrefabFactoryFacade>.Instance.Show(this.gametutorialPopup, this.popUp);
		this.nowShownPopUp.Add(tutorial);
	}

	public void ShowPopupStage() {
		this.DismissAllPopUp();
		var stage = SingletonMonoBehaviour<PrefabFactoryFacade>.Instance.Show(this.stagePopup, this.popUp);
		this.nowShownPopUp.Add(stage);
	}
}

/*
 * Tests the app's framework pieces on bare GameObjects, without Scene.Build: UI root scaling,
 * saved mutes, loading prefabs by tag, enum attribute texts, views filled from models, parts
 * linked to an owner, and singleton removal. World.Frame advances one frame, so Start and
 * per-frame work happen only after it is called.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class FoundationTests : PlayTest
{
	[Fact]
	public void UIRootScaleFitsTheRootToATallScreen()
	{
		var root = new GameObject("UI Root");
		var uiRoot = root.AddComponent<UIRoot>();
		root.AddComponent<UIRootScale>();
		// Restored in finally so later tests see 720 × 1280 even if the frame throws.
		Screen.width = 1080;
		Screen.height = 2160;
		try {
			World.Frame();
		} finally {
			Screen.width = 720;
			Screen.height = 1280;
		}
		// 1440 equals 720 × 2160 ÷ 1080.
		Assert.Equal(1440, uiRoot.manualHeight);
		Assert.Equal(UIRoot.Scaling.FixedSize, uiRoot.scalingStyle);
		Assert.Equal(1, uiRoot.minimumHeight);
		Assert.Equal(int.MaxValue, uiRoot.maximumHeight);
	}

	[Fact]
	public void OptionsManagerAppliesTheSavedMutesAtStart()
	{
		// A 1 under these keys means muted, so after Start neither the SFX call nor the music call
		// writes to the log.
		PlayerPrefs.SetInt(PopupOptionController.CURRENT_TOGGLE_BGM, 1);
		PlayerPrefs.SetInt(PopupOptionController.CURRENT_TOGGLE_SFX, 1);
		new GameObject("Managers").AddComponent<OptionsManager>();
		World.Frame();
		Assert.Contains("MuteMusic True", Log());
		SoundManager.PlaySFX(SoundManager.Load("SfxUIButton"));
		SoundManager.PlayConnection("BgmMenu");
		Assert.Equal("", Log());
	}

	[Fact]
	public void PrefabFactoryLoadsAndUnloadsByTag()
	{
		var factory = new GameObject("Managers").AddComponent<PrefabFactoryFacade>();
		var names = MyConst.prefabNameMap[MyConst.tagExplore];
		factory.LoadByTag(MyConst.tagExplore);
		Assert.Equal(names, factory.loadedPrefabRecordMap[MyConst.tagExplore]);
		Assert.All(names, name => Assert.True(factory.loadedPrefabMap.ContainsKey(name)));
		factory.UnLoadByTag(MyConst.tagExplore);
		Assert.Empty(factory.loadedPrefabMap);
		Assert.False(factory.loadedPrefabRecordMap.ContainsKey(MyConst.tagExplore));

		var loading = new GameObject("Loading");
		GameObject finished = null;
		// The async load takes the first prefab at once and one more each frame. It calls back
		// with the loading object one frame after the last prefab loads.
		factory.LoadByTagAsync(MyConst.tagExplore, go => finished = go, loading);
		Assert.Single(factory.loadedPrefabMap);
		World.Frame();
		Assert.Equal(2, factory.loadedPrefabMap.Count);
		// Frames from 3 up to names.Count bring the count to names.Count, so a list of 5 needs
		// three more frames here.
		for (int i = 2; i < names.Count; i++) {
			World.Frame();
		}
		Assert.Null(finished);
		World.Frame();
		Assert.Same(loading, finished);
		Assert.Equal(names.Count, factory.loadedPrefabMap.Count);
	}

	[Fact]
	public void EnumAttributesGiveTheirTexts()
	{
		Assert.Equal("この文に対する正しい応答を選びなさい。", AttributeShowView.Get(EnumQuestionTitle.Word105));
		Assert.Equal("Sprite/Icon/", AttributeResourcesPass.GetResourcesPass(EnumSpriteType.Icon));
		Assert.Equal("Sprite/Help/", AttributeResourcesPass.GetResourcesPass(EnumSpriteType.HelpContent));
	}

	class ScoreModel : IxdaLixModel
	{
		[AttributeChildName("LabelTotal")]
		public string total = "12";
		/// <summary>
		/// This field is private yet is still shown, so the view reads fields whatever their
		/// access.
		/// </summary>
		[AttributeChildName("LabelRank")]
		string rank = "A";
		/// <summary>
		/// No child has this name, so the view logs it and still fills the others.
		/// </summary>
		[AttributeChildName("Missing")]
		public string missing = "x";
	}

	[Fact]
	public void IxdaLixViewFillsTheNamedChildren()
	{
		var view = new GameObject("View");
		var texts = new List<TextMesh>();
		foreach (var name in new[] { "LabelTotal", "LabelRank" }) {
			var child = new GameObject(name);
			child.transform.parent = view.transform;
			texts.Add(child.AddComponent<TextMesh>());
		}
		var model = new ScoreModel();
		view.AddComponent<IxdaLixView>().ShowModel(model);
		Assert.Equal("12", texts[0].text);
		Assert.Equal("A", texts[1].text);
		model.total = "13";
		view.GetComponent<IxdaLixView>().ShowModel(model);
		Assert.Equal("13", texts[0].text);
		Assert.Contains("ther is no child :Missing", Log());
	}

	class Owner : MonoBehaviour, IBackable, IClosable
	{
		public int backs;
		public int closes;

		public void Back() { backs++; }

		public void Close() { closes++; }
	}

	[Fact]
	public void IxdaLixPartCreatesItsPartForItsOwner()
	{
		new GameObject("Managers").AddComponent<PrefabFactoryFacade>();
		var owner = new GameObject("Owner").AddComponent<Owner>();
		var parts = new List<IxdaLixPart>();
		foreach (var prefab in new[] { "TestBackPart", "TestClosePart" }) {
			var holder = new GameObject(prefab + "Holder");
			// Kept inactive while owner and prefabName are set, because Unity runs a component's
			// Awake only once its GameObject is active.
			holder.SetActive(false);
			var part = holder.AddComponent<IxdaLixPart>();
			part.owner = owner.gameObject;
			part.prefabName = prefab;
			holder.SetActive(true);
			parts.Add(part);
		}
		// The part is instantiated as a child of its holder, and its buttons call Back and Close
		// on the owner.
		Assert.Same(parts[0].transform, parts[0].part.transform.parent);
		Assert.Equal("TestBackPart(Clone)", parts[0].part.name);
		parts[0].part.GetComponent<PartBackController>().Button();
		parts[1].part.GetComponent<PartClose>().Button();
		Assert.Equal(1, owner.backs);
		Assert.Equal(1, owner.closes);
	}

	class Solo : SingletonMonoBehaviour<Solo>
	{
	}

	[Fact]
	public void ASecondSingletonRemovesItself()
	{
		var first = new GameObject("First").AddComponent<Solo>();
		var second = new GameObject("Second");
		// The duplicate removes only its component, and a frame later. Its GameObject stays active
		// and Instance stays on the first.
		second.AddComponent<Solo>();
		Assert.Same(first, Solo.Instance);
		World.Frame();
		Assert.Null(second.GetComponent<Solo>());
		Assert.True(second.activeSelf);
		Assert.Same(first, Solo.Instance);
	}
}

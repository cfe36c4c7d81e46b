/*
 * Drives the menu scene through play-tests. Each test builds a fresh scene, issues click commands
 * by object name through the base class helpers, then checks the captured console log or whether
 * named objects exist. Log() returns only what was written since its previous call, so each
 * assertion sees output from the steps just run. The base constructor runs first, resetting the
 * world and the saved-data folder before Scene.Build.
 */
using UnityEngine;
using Xunit;

public class MenuTests : PlayTest
{
	public MenuTests()
	{
		// Runs after PlayTest's constructor has reset World and pointed saved data at a new temp
		// folder, so each test starts with an untouched menu.
		Scene.Build();
	}

	[Fact]
	public void LaunchShowsTheMenu()
	{
		var log = Log();
		Assert.Contains("BGM BgmMenu", log);
		Assert.Contains("Ads banner set up", log);
		Assert.Contains("GoogleAnalyticsAndroidWrapper.CallStatic Launch(", log);
		Assert.Contains("CallStatic ShowScreen(com.unity3d.player.UnityPlayer.currentActivity, ScreenMenu)", log);
		Assert.True(Shown("AnchorEndlessMode/RedLock"));
		Assert.Contains("AnchorStartButton <StartButton> [tap]", World.Render());
	}

	[Fact]
	public void SettingsToggleSoundAndAreKept()
	{
		Do("click AnchorSettings", "click BGM", "click SFX");
		Assert.True(Shown("BGM/Off"));
		Assert.True(Shown("SFX/Off"));
		Assert.Contains("MuteMusic True", Log());
		Do("click SFX");
		Assert.False(Shown("SFX/Off"));
		Assert.Contains("MuteSFX False", Log());
		Do("click Back");
		Assert.False(Shown("PopupSettings(Clone)"));

		// A new run of the app starts with its static flags cleared.
		SettingsController.toggleBgmVol = SettingsController.toggleSfxVol = false;
		// The rebuild keeps the same persistentDataPath, so this checks that the BGM mute was
		// saved and that the SFX toggle, turned back on, was saved as unmuted.
		Scene.Build();
		// MuteMusic True at startup shows the stored setting is applied on load, not only on
		// click.
		Assert.Contains("MuteMusic True", Log());
		Do("click AnchorSettings");
		Assert.True(Shown("BGM/Off"));
		Assert.False(Shown("SFX/Off"));
		Do("click BGM");
		Assert.Contains("MuteMusic False", Log());
		Assert.False(Shown("BGM/Off"));
	}

	[Fact]
	public void MenuButtonsShowPressAndHover()
	{
		var start = Find("AnchorStartButton");
		UICamera.Hover(start);
		Assert.Equal("StartButtonHovered", start.GetComponent<SpriteRenderer>().sprite.name);
		start.SendMessage("OnPress", true);
		Assert.Equal("StartButtonPressed", start.GetComponent<SpriteRenderer>().sprite.name);
		start.SendMessage("OnPress", false);
		Assert.Equal("StartButton", start.GetComponent<SpriteRenderer>().sprite.name);

		var settings = Find("AnchorSettings").GetComponent<SpriteRenderer>();
		UICamera.Hover(settings.gameObject);
		// Hovering another button returns the start sprite to its plain name, so only one button
		// shows hover at a time.
		Assert.Equal("StartButton", start.GetComponent<SpriteRenderer>().sprite.name);
		Assert.Equal(new Color(0.6f, 1f, 0.2f, 1f), settings.color);
		settings.gameObject.SendMessage("OnPress", true);
		Assert.Equal(new Color(0.2f, 0.2f, 0.2f, 1f), settings.color);
	}

	[Fact]
	public void TwitterLogsInThenPosts()
	{
		Do("click AnchorSettings", "click Twitter");
		Assert.Contains("Twitter login dialog", Log());
		Do("click Twitter");
		Assert.Contains("Twitter post: Hi friends!", Log());
	}

	[Fact]
	public void MoreAppsOpensTheStore()
	{
		Do("click AnchorMoreApps");
		Assert.Contains("OpenURL https://play.google.com/store/apps/details?id=com.example.moreapps", Log());
	}

	[Fact]
	public void PracticeInTheFreeEditionAsksForThePaidVersion()
	{
		Do("click AnchorEndlessMode");
		Assert.True(Shown("Purchase"));
		// While the purchase popup is up, clicks on menu anchors must not open settings.
		Do("click AnchorStartButton", "click AnchorSettings");
		Assert.True(Shown("ScreenMenu(Clone)"));
		Assert.False(Shown("PopupSettings(Clone)"));
		Do("click Yes");
		Assert.Contains("OpenURL https://play.google.com/store/apps/details?id=com.ixdalix.lostpandapaid", Log());
		Do("click No");
		// After No, the lock icon is still shown, so declining leaves the mode locked.
		Assert.False(Shown("Purchase"));
		Assert.True(Shown("AnchorEndlessMode/RedLock"));
	}

	[Fact]
	public void PopupDepthMovesItForward()
	{
		var popup = PopUpManager.Instance.ShowPopUp("PopupSettings", 3);
		// A depth argument of 3 gives z of -20, while omitting it leaves z at 0.
		Assert.Equal(-20, popup.transform.localPosition.z);
		Assert.Equal(0, PopUpManager.Instance.ShowPopUp("PopupSettings").transform.localPosition.z);
	}
}

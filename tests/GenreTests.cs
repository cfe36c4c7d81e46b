/*
 * Checks the new genre screen: its pages of seven labels, clear marks, the locks of the free
 * edition, the stage popup it opens and its options popup. Scores are seeded with SetScore (stage
 * 1 to 3 percentages, then StagePlay). They are read back through labels and through which objects
 * show or take taps.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class GenreTests : PlayTest
{
	public GenreTests()
	{
		Scene.Build();
	}

	static string[] Labels()
	{
		return Enumerable.Range(1, 7).Select(i => Text("AnchorGenre" + i + "/Genre/Label")).ToArray();
	}

	static bool[] Marks(int genre)
	{
		return new[] { "Clear1", "Clear2", "ClearAll" }.Select(m => Shown("AnchorGenre" + genre + "/Genre/" + m)).ToArray();
	}

	[Fact]
	public void StartShowsTheFirstPageWithClearMarksAndTheTutorial()
	{
		// PhoneCall's 89 in stage 2 earns no Clear2. EmotionalExpressions, with every stage at 90
		// or more, shows ClearAll alone, without the stage marks.
		SetScore("PhoneCall", 90, 89, 0, 2);
		SetScore("EmotionalExpressions", 95, 90, 90, 3);
		Do("click AnchorStartButton");
		Assert.Equal(GenreManager.GetInst().genreLabels.Take(7), Labels());
		Assert.Equal(new[] { true, false, false }, Marks(1));
		Assert.Equal(new[] { false, false, true }, Marks(2));
		// Without savedFirstRun the genre tutorial opens on the first visit and closes after its
		// second page.
		Assert.True(Shown("PopupGenreTutorial(Clone)/Page1"));
		Do("click Tap");
		Assert.True(Shown("PopupGenreTutorial(Clone)/Page2"));
		Do("click Tap");
		Assert.False(Shown("PopupGenreTutorial(Clone)"));
	}

	[Fact]
	public void PagesTwoAndThreeAreLockedInTheFreeEdition()
	{
		SetScore("PhoneCall", 90, 0, 0, 1);
		// Taps through both tutorials, opens and backs out of the first genre, then goes down to
		// page 2.
		Do("click AnchorStartButton", "click Tap", "click Tap", "click AnchorGenre1/Genre", "click Tap", "click Tap", "click Tap", "click Back", "click Down");
		Assert.Equal(GenreManager.GetInst().genreLabels.Skip(7).Take(7), Labels());
		Assert.False(Shown("Selected"));
		Assert.True(Shown("Up"));
		Assert.True(Shown("LockedBg"));
		// Genres on pages 2 and 3 open the paid version offer instead of the stage popup.
		Do("click AnchorGenre3/Genre");
		Assert.True(Shown("PaidVersion"));
		Assert.False(Shown("PopupStage(Clone)"));
		Do("click Yes");
		Assert.Contains("OpenURL https://play.google.com/store/apps/details?id=com.ixdalix.lostpandapaid", Log());
		Do("click No", "click Down");
		Assert.False(Shown("PaidVersion"));
		Assert.False(Shown("Down"));
		// Page 3 holds labels 15 to 21, so the list has 21 genres, and Down is hidden there.
		Assert.Equal(GenreManager.GetInst().genreLabels.Skip(14), Labels());
		Do("click Up", "click Up");
		Assert.False(Shown("Up"));
		Assert.False(Shown("LockedBg"));
		Assert.Equal(new[] { true, false, false }, Marks(1));
	}

	[Fact]
	public void AGenreOpensItsStages()
	{
		SetScore("PhoneCall", 90, 80, 0, 2);
		Do("click AnchorStartButton", "click Tap", "click Tap", "click AnchorGenre1/Genre");
		Assert.False(Shown("GenreList"));
		Assert.Equal("電話", Text("PopupStage(Clone)/Title"));
		// 37 questions split as 12, 12 and 13. The stage 1 score label has a space before %, stage
		// 2's has none.
		Assert.Equal(new[] { "12", "12", "13" }, new[] { 1, 2, 3 }.Select(n => Text("Stage" + n + "/Total")));
		Assert.Equal("90 %", Text("Stage1/Score"));
		Assert.Equal("80%", Text("Stage2/Score"));
		// StagePlay 2 lets stage 2 and its Archive button take taps, while stage 3 stays locked
		// with a red lock.
		Assert.True(UICamera.TakesTaps(Find("Stage2")));
		Assert.False(UICamera.TakesTaps(Find("Stage3")));
		Assert.Equal("StageOpen2", Find("Stage2").GetComponent<SpriteRenderer>().sprite.name);
		Assert.True(UICamera.TakesTaps(Find("Stage2/Archive")));
		Assert.False(UICamera.TakesTaps(Find("Stage3/Archive")));
		Assert.True(Shown("Stage3/RedLock"));
		Do("click Tap", "click Tap");
		Assert.True(Shown("PopupStageTutorial(Clone)/Page3"));
		Do("click Tap", "click Stage3");
		Assert.False(Shown("ScreenGameFreeVersion(Clone)"));
		Log();
		Do("click PopupStage(Clone)/Back");
		// Leaving the stage popup hides the ad banner and shows the genre list again.
		Assert.Contains("Ads banner hidden", Log());
		Assert.False(Shown("PopupStage(Clone)"));
		Assert.True(Shown("GenreList"));
	}

	[Fact]
	public void TheGenreScreensOptions()
	{
		Do("click AnchorStartButton", "click Tap", "click Tap", "click OptionButton");
		// The button sits at x −0.1812134 while the popup is open and at −700 after it closes.
		Assert.Equal(-0.1812134f, Find("NewScreenGenre(Clone)/OptionButton").transform.localPosition.x);
		Do("click BGM", "click SFX", "click FbConnect", "click PopupOptionGenre(Clone)/Twitter");
		Assert.True(Shown("BGM/Off"));
		// 1 saves SFX as muted, and the second tap sets it back to 0.
		Assert.Equal(1, PlayerPrefs.GetInt(OptionGenreController.CURRENT_TOGGLE_SFX));
		Assert.Contains("FBconnect", Log());
		Do("click SFX", "click PopupOptionGenre(Clone)/Back");
		Assert.Equal(0, PlayerPrefs.GetInt(OptionGenreController.CURRENT_TOGGLE_SFX));
		Assert.False(Shown("PopupOptionGenre(Clone)"));
		Assert.Equal(-700f, Find("NewScreenGenre(Clone)/OptionButton").transform.localPosition.x);
		Do("click OptionButton", "click QuitGame");
		Assert.True(Shown("QuitConfirmation"));
		Do("click QuitConfirmation/No");
		Assert.False(Shown("QuitConfirmation"));
		Do("click QuitGame", "click QuitConfirmation/Yes");
		// Yes asks the app to quit, which is recorded in World.quit.
		Assert.True(World.quit);
		Do("click QuitConfirmation/No", "click MainMenu");
		Assert.True(Shown("ScreenMenu(Clone)"));

		// Muted in an earlier run: the first taps unmute.
		Do("click AnchorStartButton", "click OptionButton", "click SFX");
		// A new run of the app starts with its static flags cleared.
		OptionGenreController.toggleBgmVol = OptionGenreController.toggleSfxVol = false;
		// PlayerPrefs outlive Scene.Build, so both mutes are still saved as 1 when the rebuilt
		// screen's first taps undo them.
		Scene.Build();
		Do("click AnchorStartButton", "click OptionButton", "click BGM", "click SFX");
		var log = Log();
		Assert.Contains("MuteMusic False", log);
		Assert.Contains("MuteSFX False", log);
		Assert.False(Shown("BGM/Off"));
		Assert.False(Shown("SFX/Off"));
	}
}

/*
 * Plays PhoneCall stages through clicks and checks the game screen, scoring, saved results and the
 * game over and option popups. Play skips the tutorials by saving savedFirstRun. Answer picks a
 * right or wrong button from GameManager's correctAnswerPosition and waits out the feedback. Each
 * stage asks 12 questions and shows right answers over 12 cut to a whole percent: 1 right gives
 * 8%, 7 give 58% and 11 give 91%.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class GameTests : PlayTest
{
	public GameTests()
	{
		Scene.Build();
	}

	/// <summary>Opens the first genre's stage past the tutorials.</summary>
	static void Play(string stage)
	{
		PlayerPrefs.SetInt("savedFirstRun", 1);
		Do("click AnchorStartButton", "click AnchorGenre1/Genre", "click " + stage);
	}

	static int QuestionNumber()
	{
		// Question texts read as genre, the word question, then a number, so the last word is the
		// question's number.
		return int.Parse(Text("Question").Split(' ').Last());
	}

	static void Answer(bool right)
	{
		int slot = GameManager.GetInst().correctAnswerPosition;
		// A wrong pick takes the next slot round, (slot + 1) % 3, which never equals slot: slot 2
		// gives 0, which is button AnchorAnswer01. The 1.1 s wait outlasts the answer feedback,
		// after which the buttons take taps again.
		Do("click AnchorAnswer0" + ((right ? slot : (slot + 1) % 3) + 1) + "/Button", "wait 1.1");
	}

	static string[] Answers()
	{
		return new[] { 1, 2, 3 }.Select(i => Text("AnchorAnswer0" + i + "/Label")).ToArray();
	}

	[Fact]
	public void AStageShowsQuestionsAndCountsRightAnswers()
	{
		// Without savedFirstRun each screen shows its tutorial: two taps on the genre screen,
		// three on the stage popup and five in the game.
		Do("click AnchorStartButton", "click Tap", "click Tap", "click AnchorGenre1/Genre", "click Tap", "click Tap", "click Tap", "click Stage1");
		Assert.Contains("Ads banner shown", Log());
		// The game tutorial keeps time stopped until its last page is tapped.
		Assert.Equal(0, Time.timeScale);
		for (int i = 0; i < 5; i++) {
			Do("click PopupGameTutorial(Clone)/Tap");
		}
		Assert.False(Shown("PopupGameTutorial(Clone)"));
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(new[] { "電話", "0%", "12", "0", "0%" }, new[] { "GenreTitle", "BestScore", "TotalQuestion", "Score", "Percent" }.Select(Text));
		int first = QuestionNumber();
		Assert.InRange(first, 1, 12);
		var answers = Answers();
		int slot = GameManager.GetInst().correctAnswerPosition;
		Assert.Equal("PhoneCall answer " + first, answers[slot]);
		// The two wrong labels are that question's mistakes a and b, in either order.
		Assert.Equal(new[] { "PhoneCall mistake " + first + "a", "PhoneCall mistake " + first + "b" }, answers.Where((a, i) => i != slot).OrderBy(a => a));

		Do("click AnchorAnswer0" + (slot + 1) + "/Button");
		Assert.Equal(new[] { "1", "8%", "1" }, new[] { "Score", "Percent", "QuestionNumber" }.Select(Text));
		Assert.Equal(275, Find("Block").transform.localPosition.x);
		Assert.True(Shown("AnchorCorrectAnim/CorrectAnswer(Clone)"));
		// The buttons refuse taps while the correct-answer animation plays.
		Assert.False(UICamera.TakesTaps(Find("AnchorAnswer01/Button")));
		Do("wait 1.1");
		Assert.False(Shown("CorrectAnswer(Clone)"));
		Assert.True(UICamera.TakesTaps(Find("AnchorAnswer01/Button")));
		Assert.NotEqual(first, QuestionNumber());

		Answer(false);
		Assert.Equal(new[] { "1", "2" }, new[] { "Score", "QuestionNumber" }.Select(Text));
		// A wrong answer leaves the block where it was and plays the wrong sound.
		Assert.Equal(275, Find("Block").transform.localPosition.x);
		Assert.Contains("SFX SfxWrongo", Log());
	}

	[Fact]
	public void StageTwoAsksTheSecondBlockAndSavesAtGameOver()
	{
		// SetScore takes the stage 1, 2 and 3 percentages, then StagePlay, then Total, in the
		// order the next test reads them back.
		SetScore("PhoneCall", 90, 50, 40, 1, 12);
		Play("Stage2");
		var asked = new System.Collections.Generic.List<int>();
		for (int i = 0; i < 12; i++) {
			asked.Add(QuestionNumber());
			Answer(i < 11);
		}
		// Stage 2 asks exactly questions 13 to 24, each once.
		Assert.Equal(Enumerable.Range(13, 12), asked.OrderBy(n => n));
		Assert.Equal(0, Time.timeScale);
		Assert.Equal("91%", Text("PopupGameOver(Clone)/Performance"));
		Assert.Equal("50%", Text("BestPerformance"));
		Assert.True(Shown("Leaves"));
		Assert.Equal("ButtonPlayAgain", Find("PlayAgain").GetComponent<SpriteRenderer>().sprite.name);
		var score = GetDynamicRecord.GetInst().GetTotalGenreScore("PhoneCall");
		// Stage 2's 91% replaces its best of 50 and StagePlay goes to 2. Total 23 is the saved 12
		// plus the 11 right, and stage 3's saved 40 reads back as 0.
		Assert.Equal(new[] { 90, 91, 0, 2, 23 }, new[] { score.Stage1, score.Stage2, score.Stage3, score.StagePlay, score.Total });
		var saved = GetDynamicRecord.GetInst().GetGenre("PhoneCall").Select(r => r.Mistake).ToArray();
		Assert.Equal(11, saved.Count(m => m == 1));
		Assert.Equal(1, saved.Count(m => m == 0));
		// Records outside stage 2's block, indices 0 to 11 and 24 to 36, keep 2.
		Assert.All(saved.Take(12).Concat(saved.Skip(24)), m => Assert.Equal(2, m));
	}

	[Fact]
	public void OnlyAHigherBestIsKeptAndAFullScoreLeadsOn()
	{
		SetScore("PhoneCall", 100, 70, 60, 3, 30);
		Play("Stage1");
		for (int i = 0; i < 12; i++) {
			Answer(true);
		}
		Assert.Equal("100%", Text("PopupGameOver(Clone)/Performance"));
		// A full score shows PandaWin instead of Leaves and turns PlayAgain into ButtonNext, which
		// opens the next stage.
		Assert.False(Shown("Leaves"));
		Assert.True(Shown("PandaWin"));
		Assert.Equal("ButtonNext", Find("PlayAgain").GetComponent<SpriteRenderer>().sprite.name);
		var score = GetDynamicRecord.GetInst().GetTotalGenreScore("PhoneCall");
		Assert.Equal(new[] { 100, 70, 60, 3, 30 }, new[] { score.Stage1, score.Stage2, score.Stage3, score.StagePlay, score.Total });

		SetScore("PhoneCall", 50, 70, 60, 3, 30);
		Do("click PlayAgain");
		Assert.Equal(1, GameManager.GetInst().stageUse);
		Assert.InRange(QuestionNumber(), 13, 24);
		Assert.False(Shown("PopupGameOver(Clone)"));
		// Set back to stage 1 before Restart so the next rounds replay stage 1.
		GameManager.GetInst().stageUse = 0;
		Do("click OptionButton", "click Restart");
		for (int i = 0; i < 12; i++) {
			// Six right is 50%, equal to the saved best of 50, so nothing is saved. The later
			// round of seven right gives 58%, which is saved.
			Answer(i < 6);
		}
		score = GetDynamicRecord.GetInst().GetTotalGenreScore("PhoneCall");
		Assert.Equal(new[] { 50, 70, 60, 30 }, new[] { score.Stage1, score.Stage2, score.Stage3, score.Total });
		// After a score below 100, PlayAgain keeps the same stage.
		Do("click PlayAgain");
		Assert.Equal(0, GameManager.GetInst().stageUse);
		for (int i = 0; i < 12; i++) {
			Answer(i < 7);
		}
		score = GetDynamicRecord.GetInst().GetTotalGenreScore("PhoneCall");
		Assert.Equal(new[] { 58, 0, 0, 7 }, new[] { score.Stage1, score.Stage2, score.Stage3, score.Total });
	}

	[Fact]
	public void ThePandaFallsAtTheDrop()
	{
		Play("Stage1");
		Answer(true);
		Do("wait 80");
		Assert.False(Shown("PopupGameOver(Clone)"));
		// Drains earlier entries so the next read holds only what the last 10 s logged.
		Log();
		Do("wait 10");
		Assert.True(Shown("Panda/Fall"));
		Assert.False(Shown("Panda/Walk"));
		var log = Log();
		Assert.Contains("SFX SfxLose", log);
		Assert.Contains("StopMusic", log);
		// The fall ends the stage with its one right answer, 1 ÷ 12 = 8%, and StagePlay stays 1.
		Assert.Equal("8%", Text("PopupGameOver(Clone)/Performance"));
		Assert.False(UICamera.TakesTaps(Find("AnchorAnswer01/Button")));
		Assert.Equal(1, GetDynamicRecord.GetInst().GetTotalGenreScore("PhoneCall").StagePlay);
	}

	[Fact]
	public void GameOverButtons()
	{
		Play("Stage1");
		for (int i = 0; i < 12; i++) {
			Answer(false);
		}
		Do("click MoreApps");
		Assert.Contains("OpenURL https://play.google.com/store/apps/details?id=com.example.englishstory", Log());
		// After 12 wrong answers, PlayAgain restarts the same stage with time running and the
		// score at 0.
		Do("click PlayAgain");
		Assert.Equal(1, Time.timeScale);
		Assert.Equal("0", Text("Score"));
		Assert.False(Shown("PopupGameOver(Clone)"));
		for (int i = 0; i < 12; i++) {
			Answer(true);
		}
		Do("click PopupGameOver(Clone)/Archive");
		Assert.True(Shown("ScreenArchives(Clone)"));
		// Close goes back to the genre list, where the genre and stage are picked again.
		Do("click Close", "click AnchorGenre1/Genre", "click Stage1");
		for (int i = 0; i < 12; i++) {
			Answer(false);
		}
		Do("click PopupGameOver(Clone)/MainMenu");
		Assert.True(Shown("ScreenMenu(Clone)"));
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void InGameOptionsPauseTheGame()
	{
		Play("Stage1");
		Do("click OptionButton");
		Assert.Equal(0, Time.timeScale);
		// Time stands at 0 while the options are open, so the 5 s wait leaves the panda in place.
		var panda = Find("Panda").transform.localPosition.x;
		Do("wait 5", "click PopupOption(Clone)/BGM", "click PopupOption(Clone)/FbConnect", "click PopupOption(Clone)/Twitter");
		Assert.Equal(panda, Find("Panda").transform.localPosition.x);
		Assert.True(Shown("PopupOption(Clone)/BGM/Off"));
		// 1 means the music is muted.
		Assert.Equal(1, PlayerPrefs.GetInt(PopupOptionController.CURRENT_TOGGLE_BGM));
		Assert.Contains("Twitter", Log());
		Do("click PopupOption(Clone)/Back");
		Assert.Contains("Ads banner shown", Log());
		Assert.Equal(1, Time.timeScale);
		Assert.False(Shown("PopupOption(Clone)"));
		Assert.Equal(-700f, Find("ScreenGameFreeVersion(Clone)/OptionButton").transform.localPosition.x);
		Do("wait 1");
		Assert.True(Find("Panda").transform.localPosition.x > panda);

		Answer(true);
		// Restart resets the score and percent after one right answer.
		Do("click OptionButton", "click Restart");
		Assert.Equal(new[] { "電話", "0", "0%" }, new[] { "GenreTitle", "Score", "Percent" }.Select(Text));
		// No closes only the quit confirmation and leaves the options popup open.
		Do("click OptionButton", "click PopupOption(Clone)/QuitGame", "click QuitConfirmation/No");
		Assert.False(Shown("QuitConfirmation"));
		Do("click PopupOption(Clone)/MainMenu");
		Assert.True(Shown("ScreenMenu(Clone)"));
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void PracticeIsPaidAndNeverEnds()
	{
		Do("click AnchorEndlessMode");
		// The free version answers Practice with a purchase popup instead of the game.
		Assert.True(Shown("Purchase"));
		Assert.False(Shown("ScreenGamePaidVersion(Clone)"));

		// Clears the free flag on both the menu and GenreManager before Practice is tapped again.
		Find("ScreenMenu(Clone)").GetComponent<MenuController>().isFreeVersion = false;
		GenreManager.GetInst().isFreeVersion = false;
		Do("click No", "click AnchorEndlessMode");
		Assert.True(Shown("ScreenGamePaidVersion(Clone)"));
		Assert.Equal(new[] { "PRACTICE", "-", "-", "-", "-" }, new[] { "GenreTitle", "TotalQuestion", "QuestionNumber", "BestScore", "Percent" }.Select(Text));
		Assert.False(Shown("Panda"));
		Assert.True(Shown("PandaSit"));
		var asked = new System.Collections.Generic.HashSet<string>();
		for (int i = 0; i < 40; i++) {
			asked.Add(Text("Question"));
			Answer(i % 2 == 0);
		}
		Assert.Equal(40, asked.Count);
		// The first word of a question text is its genre key.
		Assert.True(asked.Select(q => q.Split(' ')[0]).Distinct().Count() > 5);
		Assert.False(Shown("PopupGameOver(Clone)"));
		Assert.Equal("-", Text("Percent"));
		Log();
		Do("click OptionButton", "click PopupOption(Clone)/MainMenu");
		Assert.DoesNotContain("Ads banner shown", Log());

		// The older genre list keeps practice on: its 37 questions are drawn from.
		ScreenManager.Instance.ShowScreen("ScreenGenre");
		World.Frame();
		Do("click GenreList3/Play");
		Assert.StartsWith("PhoneCall question", Text("Question"));
	}
}

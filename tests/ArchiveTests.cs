/*
 * Drives the archive screen through clicks on named objects and checks which question rows it
 * lists. Each test rebuilds the scene and saves savedFirstRun as 1, so no tutorial comes between
 * the clicks. Saved records hold Mistake 1 for a right answer and 0 for a wrong one. Rows page
 * five at a time under a right tab and a wrong tab.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ArchiveTests : PlayTest
{
	public ArchiveTests()
	{
		Scene.Build();
		PlayerPrefs.SetInt("savedFirstRun", 1);
	}

	/// <summary>
	/// Reads the five row anchors and leaves out hidden rows, so a last page of two rows gives two
	/// strings.
	/// </summary>
	static string[] Rows()
	{
		return Enumerable.Range(1, 5).Where(i => Shown("AnchorText0" + i + "/Text")).Select(i => Text("AnchorText0" + i + "/Text/Label")).ToArray();
	}

	static string[] Questions(params int[] numbers)
	{
		return numbers.Select(n => "PhoneCall question " + n).ToArray();
	}

	/// <summary>Stage 1 of the first genre, saved with questions 1 to 7 right and 8 to 12 wrong.</summary>
	static void Played()
	{
		// Fills the first twelve PhoneCall records, which make up stage 1's block: records 0 to 6
		// right and 7 to 11 wrong.
		var records = GetDynamicRecord.GetInst().GetGenre("PhoneCall");
		for (int i = 0; i < 12; i++) {
			records[i].Mistake = i < 7 ? 1 : 0;
		}
		// stageUse 0 picks stage 1, and GetScorePerfMaxquestion fills GenreManager's stage split
		// (12, 12, 13 for 37 questions) before the records are written.
		GameManager.GetInst().stageUse = 0;
		GenreManager.GetInst().GetScorePerfMaxquestion("PhoneCall");
		GetDynamicRecord.GetInst().UpdateRecord(records, "PhoneCall");
		// Written straight into the dynamic database. As GenreTests shows with 2, StagePlay n lets
		// stages up to n and their Archive buttons take taps.
		StorageManagerFacade.Instance.dynamicDB.Execute("UPDATE UserTotalScore SET StagePlay = 1 WHERE Genre = ?", "PhoneCall");
	}

	[Fact]
	public void TheReviewListsRightAndWrongAnswers()
	{
		Played();
		Do("click AnchorStartButton", "click AnchorGenre1/Genre", "click Stage1/Archive");
		Assert.Equal("電話", Text("ScreenArchives(Clone)/Title"));
		// Seven right answers page as 1 to 5, then 6 and 7. The first page hides Back and the last
		// hides Next.
		Assert.Equal(Questions(1, 2, 3, 4, 5), Rows());
		Assert.False(Shown("Component/Back"));
		Do("click Component/Next");
		Assert.Equal(Questions(6, 7), Rows());
		Assert.False(Shown("Component/Next"));
		Do("click Component/Back");
		Assert.Equal(Questions(1, 2, 3, 4, 5), Rows());

		Do("click TabWrong");
		Assert.Equal(Questions(8, 9, 10, 11, 12), Rows());
		Assert.True(Shown("TabWrong/Black"));
		Assert.False(Shown("TabCorrect/Black"));
		Assert.False(Shown("Component/Next"));
		// The second row is question 9. Opening it hides the list component until the popup's Back
		// is clicked.
		Do("click AnchorText02/Text");
		Assert.False(Shown("Component"));
		Assert.Equal("PhoneCall question 9", Text("PopupArchiveQuestion(Clone)/Question"));
		Assert.Equal("PhoneCall answer 9", Text("PopupArchiveQuestion(Clone)/Answer"));
		Do("click PopupArchiveQuestion(Clone)/Back");
		Assert.False(Shown("PopupArchiveQuestion(Clone)"));
		Assert.Equal(Questions(8, 9, 10, 11, 12), Rows());
		Do("click TabCorrect");
		Assert.Equal(Questions(1, 2, 3, 4, 5), Rows());
		Do("click Close");
		Assert.True(Shown("NewScreenGenre(Clone)"));
		Assert.False(Shown("ScreenArchives(Clone)"));
	}

	[Fact]
	public void TheGameOverPopupOpensTheStagesReview()
	{
		Do("click AnchorStartButton", "click AnchorGenre1/Genre", "click Stage1");
		// Answers all twelve right. correctAnswerPosition counts from 0 and the answer anchors
		// from 1, and each wait lets the next question show.
		for (int i = 0; i < 12; i++) {
			int slot = GameManager.GetInst().correctAnswerPosition;
			Do("click AnchorAnswer0" + (slot + 1) + "/Button", "wait 1.1");
		}
		Do("click PopupGameOver(Clone)/Archive");
		Assert.Equal("電話", Text("ScreenArchives(Clone)/Title"));
		// Twelve right rows page as 5, 5 and 2, and no wrong rows are left.
		Assert.Equal(5, Rows().Length);
		Do("click Component/Next", "click Component/Next");
		Assert.Equal(2, Rows().Length);
		Do("click TabWrong");
		Assert.Empty(Rows());
	}

	[Fact]
	public void TheOlderGenreListPagesThroughItsGenres()
	{
		SetScore("SelfIntroduction", 0, 0, 0, 1, 36);
		SetScore("PhoneCall", 0, 0, 0, 1, 13);
		ScreenManager.Instance.ShowScreen("ScreenGenre");
		World.Frame();
		var names = ListGenreManager.GetInst().genreLabels;
		// Three genres show per page. PhoneCall is third with 13 of its 37 questions right, and 13
		// ÷ 37 gives 35.1 %.
		Assert.Equal(names.Take(3), new[] { 1, 2, 3 }.Select(i => Text("AnchorList0" + i + "/Row/Name")));
		Assert.Equal(new[] { "0", "36", "13" }, new[] { 1, 2, 3 }.Select(i => Text("AnchorList0" + i + "/Row/Score")));
		Assert.Equal(new[] { "36", "36", "37" }, new[] { 1, 2, 3 }.Select(i => Text("AnchorList0" + i + "/Row/MaxScore")));
		Assert.Equal(new[] { "0.0 %", "100 %", "35.1 %" }, new[] { 1, 2, 3 }.Select(i => Text("AnchorList0" + i + "/Row/Performance")));
		Assert.Equal(new[] { false, true, false }, new[] { 1, 2, 3 }.Select(i => Shown("AnchorList0" + i + "/Row/Done")));
		// The first genre has no saved play, so its Archive button refuses taps and shows
		// NotFunctional. PhoneCall's takes taps because one of its stages has been played.
		Assert.False(UICamera.TakesTaps(Find("GenreList1/Archive")));
		Assert.True(Shown("GenreList1/NotFunctional"));
		Assert.True(UICamera.TakesTaps(Find("GenreList3/Archive")));
		Assert.False(Shown("ScreenGenre(Clone)/Back"));

		// Seven pages of three cover the 21 labels. Page p starts at label 3p − 3, so page 7
		// starts at 18.
		for (int page = 2; page <= 7; page++) {
			Do("click ScreenGenre(Clone)/Next");
			Assert.Equal(names.Skip(3 * page - 3).Take(3), new[] { 1, 2, 3 }.Select(i => Text("AnchorList0" + i + "/Row/Name")));
		}
		Assert.False(Shown("ScreenGenre(Clone)/Next"));
		Assert.False(Shown("Row/Done"));
		for (int page = 6; page >= 1; page--) {
			Do("click ScreenGenre(Clone)/Back");
		}
		Assert.False(Shown("ScreenGenre(Clone)/Back"));
		Assert.Equal(names.Take(3), new[] { 1, 2, 3 }.Select(i => Text("AnchorList0" + i + "/Row/Name")));

		Do("click GenreList3/Archive");
		Assert.Equal("電話", Text("ScreenArchives(Clone)/Title"));
		ScreenManager.Instance.ShowScreen("ScreenGenre");
		World.Frame();
		Do("click GenreList3/Play");
		Assert.True(Shown("ScreenGamePaidVersion(Clone)"));
		Assert.StartsWith("PhoneCall question", Text("Question"));
		Assert.Equal("12", Text("TotalQuestion"));
	}
}

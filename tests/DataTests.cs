/*
 * Checks the question database's counts and that answers and scores written to the dynamic
 * database come back after Scene.Build, which plays the part of a restart.
 */
using System.Linq;
using Xunit;

public class DataTests : PlayTest
{
	public DataTests()
	{
		Scene.Build();
	}

	[Fact]
	public void AGenreOf37SplitsInto12And12And13()
	{
		GenreManager.GetInst().GetScorePerfMaxquestion("PhoneCall");
		// 37 questions split as 12, 12 and 13: 37 ÷ 3 gives 12 per stage, and the one left over
		// falls in stage 3.
		Assert.Equal(new[] { 12, 12, 13 }, GenreManager.GetInst().stageQuestionNumber);
		Assert.Equal("PhoneCall", GenreManager.GetInst().genreRecord.Genre);
		Assert.Equal(36, GetStaticRecordDao.GetInst().GetTotalGenreQuestion("Greetings"));
		Assert.Equal(764, GetStaticRecordDao.GetInst().GetAllQuestion().Count);
	}

	[Fact]
	public void ResultsAreWrittenForTheStageAndReadAfterARestart()
	{
		GenreManager.GetInst().GetScorePerfMaxquestion("PhoneCall");
		// stageUse 1 is stage 2. Of the 37 records set to 1, only indices 12 to 23 are saved, and
		// the rest keep 2, the value of an unplayed question.
		GameManager.GetInst().stageUse = 1;
		var records = GetDynamicRecord.GetInst().GetGenre("PhoneCall");
		records.ForEach(r => r.Mistake = 1);
		GetDynamicRecord.GetInst().UpdateRecord(records, "PhoneCall");
		var score = GetDynamicRecord.GetInst().GetTotalGenreScore("PhoneCall");
		score.Total = 20;
		score.Stage2 = 66;
		score.StagePlay = 2;
		GetDynamicRecord.GetInst().UpdateTotalScore(score);
		GetDynamicRecord.GetInst().UpdateStagePlay(score);

		Scene.Build();
		var saved = GetDynamicRecord.GetInst().GetGenre("PhoneCall").Select(r => r.Mistake).ToArray();
		Assert.Equal(Enumerable.Range(0, 37).Select(i => i >= 12 && i < 24 ? 1 : 2), saved);
		score = GetDynamicRecord.GetInst().GetTotalGenreScore("PhoneCall");
		Assert.Equal(new[] { 20, 0, 66, 0, 2 }, new[] { score.Total, score.Stage1, score.Stage2, score.Stage3, score.StagePlay });
		// A genre with no saved play reads a score of 0 and still has a total score row.
		Assert.Equal(0, GetDynamicRecord.GetInst().GetScoreGenre("EmotionalExpressions"));
		Assert.Equal(2, GetDynamicRecord.GetInst().GetTotalGenreScore("EmotionalExpressions").ID);
	}

	[Fact]
	public void AGenreWithNoRowCountsZero()
	{
		Assert.Equal(0, GetDynamicRecord.GetInst().GetScoreGenre("Nothing"));
		Assert.Equal(0, GetStaticRecordDao.GetInst().GetTotalGenreQuestion("Nothing"));
		// The apostrophe in It's still gives 0 from both databases.
		Assert.Equal(0, GetDynamicRecord.GetInst().GetScoreGenre("It's"));
		Assert.Equal(0, GetStaticRecordDao.GetInst().GetTotalGenreQuestion("It's"));
	}
}

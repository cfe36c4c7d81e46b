using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine is one global world, as in Unity: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts with its own saved data and reads what the game logs.
/// </summary>
public abstract class PlayTest : IDisposable
{
	readonly StringWriter log = new StringWriter();
	readonly TextWriter console = Console.Out;

	protected PlayTest()
	{
		Application.persistentDataPath = Path.Combine(Path.GetTempPath(), "quiz-tests", Guid.NewGuid().ToString());
		UnityEngine.Random.InitState(7);
		World.Reset();
		Console.SetOut(log);
	}

	public void Dispose()
	{
		Console.SetOut(console);
	}

	/// <summary>What was logged since the last call.</summary>
	protected string Log()
	{
		var text = log.ToString();
		log.GetStringBuilder().Clear();
		return text;
	}

	protected static void Do(params string[] commands)
	{
		foreach (var command in commands) {
			Scene.Run(command);
		}
	}

	/// <summary>Sets a genre's saved results in the working database.</summary>
	protected static void SetScore(string genre, int stage1, int stage2, int stage3, int stagePlay, int total = 0)
	{
		StorageManagerFacade.Instance.dynamicDB.Execute("UPDATE UserTotalScore SET Stage1 = ?, Stage2 = ?, Stage3 = ?, StagePlay = ?, Total = ? WHERE Genre = ?",
			stage1, stage2, stage3, stagePlay, total, genre);
	}

	protected static GameObject Find(string name)
	{
		return World.Find(name);
	}

	protected static bool Shown(string name)
	{
		return World.Find(name) != null;
	}

	protected static string Text(string name)
	{
		var label = Find(name).GetComponent<UILabel>();
		return label != null ? label.text : Find(name).GetComponent<TextMesh>().text;
	}
}

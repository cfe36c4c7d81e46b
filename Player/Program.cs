// The Unity player's part, in a terminal: it builds the scene that the engine would load, shows
// the menu, runs frames and reads taps. The tests build the scene with the same code.
using System;
using System.Globalization;
using SimpleSQL;
using UnityEngine;

public static class Scene
{
	static T Add<T>(GameObject go) where T : Component
	{
		return go.AddComponent<T>();
	}

	static SimpleSQLManager Database(GameObject managers, string name, bool overwriteIfExists)
	{
		var go = new GameObject(name);
		go.transform.parent = managers.transform;
		var database = Add<SimpleSQLManager>(go);
		database.databaseFile = "Database/" + name.Replace("DB", "");
		database.overwriteIfExists = overwriteIfExists;
		return database;
	}

	/// <summary>A new start: the UI root, the managers, then the menu and one frame.</summary>
	public static void Build()
	{
		World.Reset();
		var root = new GameObject("UI Root");
		Add<UIRoot>(root);
		Add<UIRootScale>(root);
		var screen = new GameObject("Screen");
		screen.transform.parent = root.transform;
		var popUp = new GameObject("PopUp");
		popUp.transform.parent = root.transform;
		popUp.transform.localPosition = new Vector3(0, 0, -10);

		// Inactive while its fields are set, as a loaded scene's are before Awake.
		var managers = new GameObject("Managers");
		managers.SetActive(false);
		Add<ScreenManager>(managers).screen = screen;
		Add<PopUpManager>(managers).popUp = popUp;
		Add<PrefabFactoryFacade>(managers);
		Add<SpriteFactoryFacade>(managers);
		Add<SoundManagerFacede>(managers);
		Add<OptionsManager>(managers);
		Add<AdsManager>(managers);
		Add<AnalyticsManagerController>(managers);
		var storage = Add<StorageManagerFacade>(managers);
		storage.staticDB = Database(managers, "StaticDB", true);
		storage.dynamicDB = Database(managers, "DynamicDB", false);
		managers.SetActive(true);

		ScreenManager.Instance.ShowScreenMenu();
		World.Frame();
	}

	/// <summary>click NAME, hover NAME, wait SECONDS or quit.</summary>
	public static void Run(string command)
	{
		var words = command.Trim().Split(new[] { ' ' }, 2);
		string argument = words.Length > 1 ? words[1].Trim() : "";
		switch (words[0]) {
		case "click":
		case "hover":
			var target = World.Find(argument);
			if (target == null) {
				Console.WriteLine("No active object named " + argument);
			} else if (words[0] == "hover") {
				UICamera.Hover(target);
			} else {
				UICamera.Tap(target);
				World.Frame();
			}
			break;
		case "wait":
			float seconds;
			if (!float.TryParse(argument, NumberStyles.Float, CultureInfo.InvariantCulture, out seconds)) {
				Console.WriteLine("wait takes seconds");
			}
			for (int i = (int)Math.Round(seconds / World.FrameTime); i > 0 && !World.quit; i--) {
				World.Frame();
			}
			break;
		case "quit":
			World.quit = true;
			break;
		case "":
			break;
		default:
			Console.WriteLine("Commands: click NAME, hover NAME, wait SECONDS, quit");
			break;
		}
	}
}

public static class Program
{
	public static void Main()
	{
		Scene.Build();
		Console.Write(World.Render());
		string line;
		while (!World.quit && (line = Console.ReadLine()) != null) {
			Console.WriteLine("> " + line);
			Scene.Run(line);
			if (!World.quit) {
				Console.Write(World.Render());
			}
		}
	}
}

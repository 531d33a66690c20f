// The scenes that the Unity editor would hold, built in code on the engine stand-in: the objects that
// each scene's scripts look up and call, with their names, tags, children, components and the public
// fields a scene sets. Every public Sprite field gets a blank placeholder named after the field.
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
	/// <summary>
	/// Binds each scene name to its builder; game_play is four digits with gameMode 0, game_play_2
	/// four digits with gameMode 1, and game_play_plus3 three digits with gameMode 0.
	/// </summary>
	public static void Register()
	{
		Engine.Register("main_menu", MainMenu);
		Engine.Register("game_play", () => GamePlay(4, 0));
		Engine.Register("game_play_2", () => GamePlay(4, 1));
		Engine.Register("game_play_plus3", () => GamePlay(3, 0));
		Engine.Register("game_stats", Stats);
	}

	/// <summary>
	/// With sprite left true the object gets a SpriteRenderer whose sprite carries the object's
	/// name, which is what Player.Screen prints for it.
	/// </summary>
	private static GameObject Make(string name, float x, float y, GameObject parent = null, string tag = null, bool sprite = true)
	{
		GameObject o = new GameObject(name);
		if (tag != null) o.tag = tag;
		o.transform.position = new Vector3(x, y, 0);
		if (parent != null) o.transform.parent = parent.transform;
		if (sprite) o.AddComponent<SpriteRenderer>().sprite = new Sprite(name);
		return o;
	}

	/// <summary>
	/// Finds the script type by name in the assembly holding main_game_play and calls the generic
	/// AddComponent by reflection; a name not found there gives a null type and the call throws.
	/// Each public Sprite field then gets a sprite named after the field.
	/// </summary>
	private static Component Add(GameObject o, string script)
	{
		Type type = typeof(main_game_play).Assembly.GetType(script);
		Component c = (Component)typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(type).Invoke(o, null);
		foreach (FieldInfo f in type.GetFields())
			if (f.FieldType == typeof(Sprite)) f.SetValue(c, new Sprite(f.Name));
		return c;
	}

	/// <summary>
	/// Type.Name carries no namespace, so T must be declared outside one; going through the name
	/// lookup also fills its Sprite fields.
	/// </summary>
	private static T Add<T>(GameObject o) where T : Component => (T)Add(o, typeof(T).Name);

	private static GameObject Label(string name, float x, float y, GameObject parent = null, string tag = null)
	{
		GameObject o = Make(name, x, y, parent, tag, false);
		o.AddComponent<Text>();
		return o;
	}

	private static void Camera()
	{
		// Tagged MainCamera so Camera.main finds it, and set at z -10, behind the objects at z 0.
		GameObject camera = Make("MainCamera", 0, 0, null, "MainCamera", false);
		camera.transform.position = new Vector3(0, 0, -10);
		camera.AddComponent<Camera>();
		Add<main_camera>(camera);
	}

	private static void MainMenu()
	{
		Camera();
		Add<main_menu>(Make("main_menu", 0, 5, null, null, false));
		string[] buttons = { "start_new_game", "start_time_mode", "open_stats", "open_how_to", "open_achievements",
			"open_leaderboard1", "open_leaderboard2", "open_leaderboard3", "main_exit" };
		// Each button carries the script of its own name, from y 4 for i = 0 down to y -4 for i =
		// 8.
		for (int i = 0; i < buttons.Length; i++) Add(Make(buttons[i], 0, 4 - i), buttons[i]);
	}

	/// <summary>The game scenes: four digits (gameMode 0 classic, 1 timer mode) or the three-digit mode.</summary>
	private static void GamePlay(int digits, int gameMode)
	{
		// The prefix picks the three-digit scripts, such as p3_dragbox in place of dragbox.
		string p3 = digits == 3 ? "p3_" : "";
		Camera();
		GameObject mainGame = Make("mainGame", 0, 8, null, "mainGame", false);
		Component game = Add(mainGame, p3 + "main_game_play");
		// Set by reflection, since the script is either main_game_play or p3_main_game_play.
		game.GetType().GetField("gameMode").SetValue(game, gameMode);
		Add<target_number>(mainGame);
		Add<admob_01>(mainGame);

		// Slots 1.5 apart: a cube dropped between two of them overlaps both.
		for (int i = 1; i <= digits; i++)
			Make("slot" + i, 1.5f * i - 0.75f * (digits + 1), 2, null, "slot" + i).AddComponent<BoxCollider2D>();
		for (int d = 0; d <= 9; d++)
		{
			// cube1 takes place 0 and cube0 place 9, putting 0 last.
			int place = (d + 9) % 10;
			// Places 0 to 4 form the row at y -1 and 5 to 9 the row at y -3, x stepping by 2 from
			// -4; cube0 lands at (4, -3).
			GameObject cube = Make("cube" + d, place % 5 * 2 - 4, place < 5 ? -1 : -3, null, "cube" + d);
			cube.AddComponent<BoxCollider2D>();
			Add(cube, p3 + "dragbox");
			// As a child of the cube, the marker is what the cube's
			// GetComponentInChildren<cube_not_in> finds.
			GameObject notIn = Make("cube" + d + "_not_in", cube.transform.position.x, cube.transform.position.y, cube);
			Add<cube_not_in>(notIn);
			Add<not_in_mask>(Make("cube" + d + "_mask", cube.transform.position.x, cube.transform.position.y, notIn));
		}
		Add(Make("clear", 6, 0), p3 + "clear_estimation");
		Component submit = Add(Make("submit", 6, 2), p3 + "submit_estimation");
		Make("result_popup", 6, 5, null, "result_popup");
		Make("result_plus", 5, 5, null, "result_plus");
		Make("result_minus", 7, 5, null, "result_minus");

		GameObject timerText = Label("timerText", 0, 6, null, "timerText");
		// main_game_play.endGame reads timer_back in mode 1 and timer otherwise from the object
		// tagged timerText, so this choice follows gameMode the same way.
		if (gameMode == 1)
		{
			Add<timer_back>(timerText);
			Add<timer_bg>(Make("timer_bg", 2, 6));
		}
		else Add<timer>(timerText);

		for (int row = 1; row <= 12; row++)
		{
			// Tags 01 to 12 match the two-digit tags that the history scripts build from the turn;
			// row 1 sits at y 6, row 12 at y -5.
			string n = row.ToString("00");
			Add(Make("historybox" + n, -8, 7 - row, null, "historybox" + n), p3 + "history_box");
			Add(Label("historytext" + n, -7, 7 - row, null, "historytext" + n), p3 + "history_text");
		}

		GameObject errorWindow = Make("ErrorWindow", 0, 0, null, "ErrorWindow");
		Add<errorText>(Label("errorText", 0, 0, errorWindow));
		Add<errorClose>(Make("errorClose", 1, 1, errorWindow)).ErrorWindow = errorWindow;
		Add<errorHandling>(errorWindow);
		submit.GetType().GetField("errorWindow").SetValue(submit, errorWindow);

		GameObject endScreen = Make("EndScreen", 0, 0, null, "EndScreen");
		GameObject resultImage = Make("resultimage", 0, 3, endScreen);
		Add<resultimage>(resultImage);
		GameObject turn = Label("success_turn", -2, 2, endScreen);
		Add<success_turn>(turn);
		GameObject score = Label("success_score", 0, 2, endScreen);
		Add<success_score>(score);
		GameObject time = Label("success_time", 2, 2, endScreen);
		Add<success_time>(time);
		// These are script type names, which must match exactly; statNames holds the object names,
		// the same in both modes.
		string[] stats = digits == 3
			? new[] { "p3_stats_totalplay", "p3_stat_playwin", "p3_stats_totalloss", "p3_stats_bestscore", "p3_stats_expertise", "p3_stat_turnaverage" }
			: new[] { "stat_totalplay", "stat_playwin", "stat_totalloss", "stats_bestscore", "stats_expertise", "stat_turnaverage" };
		string[] statNames = { "stat_totalplay", "stat_playwin", "stat_totalloss", "stat_bestscore", "stat_expertise", "stat_turnaverage" };
		GameObject[] statObjects = new GameObject[6];
		for (int i = 0; i < 6; i++)
		{
			// Children 8 on are the target digits, so the last two labels come after them.
			if (i == 4)
				for (int d = 1; d <= digits; d++) Make("target_digit" + d, d - 2, -2, endScreen);
			statObjects[i] = Label(statNames[i], i - 3, 0, endScreen);
			Add(statObjects[i], stats[i]);
		}
		GameObject restart = Make("restart", -2, -4, endScreen);
		Add(restart, p3 + "restart_game");
		Add<restart_button>(restart);
		GameObject exit = Make("exit", 2, -4, endScreen);
		Add<exit_game>(exit);
		Add<exit_button>(exit);

		Component end = Add(endScreen, p3 + "game_end");
		// EndPanel goes to the game script; game_end gets the result image, the success labels and
		// the stat labels by field name.
		game.GetType().GetField("EndPanel").SetValue(game, endScreen);
		SetField(end, "playResultImage", resultImage);
		SetField(end, "successTurnTxtObj", turn);
		SetField(end, "successScoreTxtObj", score);
		SetField(end, "successTimerTxtObj", time);
		string[] statFields = { "statTotalGame", "statPlayWin", "statPlayLoss", "statBestScore", "statExpertise", "statTurnAverage" };
		for (int i = 0; i < 6; i++) SetField(end, statFields[i], statObjects[i]);
		if (digits == 4) RatePrompt(endScreen, end);

		GameObject hint = Make("hint_window", 0, -6, null, "hint_window");
		Add<show_hint>(hint);
		GameObject cartoon = Make("cartoon", 6, -6);
		Add<show_cartoon01>(cartoon).game_cartoon01 = cartoon;
		Add<statistics>(Make("statistics", -6, -6));
	}

	/// <summary>
	/// A field the script doesn't declare makes GetField return null and the call throw.
	/// </summary>
	private static void SetField(Component c, string field, GameObject value) { c.GetType().GetField(field).SetValue(c, value); }

	/// <summary>The rate prompt, inactive until game_end shows it; each part holds all four.</summary>
	private static void RatePrompt(GameObject endScreen, Component end)
	{
		string[] names = { "rate_text", "ratenow", "ratelater", "ratenever" };
		string[] fields = { "rateAppObj_text", "rateAppObj_now", "rateAppObj_later", "rateAppObj_never" };
		GameObject[] parts = new GameObject[4];
		// Parts sit at x -3, -1, 1 and 3 along y -6.
		for (int i = 0; i < 4; i++) parts[i] = Make(names[i], i * 2 - 3, -6, endScreen);
		Component[] holders = { end, Add<ratenow>(parts[1]), Add<ratelater>(parts[2]), Add<ratenever>(parts[3]) };
		foreach (Component holder in holders)
			for (int i = 0; i < 4; i++) SetField(holder, fields[i], parts[i]);
		// Deactivated after every field is set; Player.Find skips inactive objects, so the prompt
		// can't be clicked until something activates it.
		foreach (GameObject part in parts) part.SetActive(false);
	}

	private static void Stats()
	{
		Camera();
		// Names run m1_totalplay to m3_averageturn, one column per mode at x -3, 0 and 3, rows
		// from y 3 down to -2.
		string[] labels = { "totalplay", "totalwin", "totalloss", "bestscore", "expertise", "averageturn" };
		for (int mode = 1; mode <= 3; mode++)
			for (int i = 0; i < labels.Length; i++)
			{
				string name = "m" + mode + "_" + labels[i];
				Add(Label(name, mode * 3 - 6, 3 - i), name);
			}
		Add<exit_from_stat>(Make("back", 0, -5));
	}
}

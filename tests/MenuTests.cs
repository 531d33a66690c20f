/*
 * Main menu and stats tests. They cover the button sprites and the scenes, links and quit the
 * buttons lead to, the Play Games sign-in, and what a won game reports to the leaderboards and
 * achievements. Each Play.Start resets the engine and the Play Games service, so each loop pass
 * begins at a fresh main menu.
 */
using GooglePlayGames;
using UnityEngine;
using UnityEngine.SocialPlatforms;
using Xunit;

public class MenuTests
{
	[Fact]
	public void MainMenuButtonsShowTheirPressedSpriteAndOpenScenesUrlsAndQuit()
	{
		Play.Start();
		// Pressing shows the pressed sprite sp2 until the release brings back sp1.
		Engine.Press(Player.Find("open_leaderboard2"));
		Assert.Equal("sp2", Play.Sprite("open_leaderboard2"));
		Engine.Release();
		Assert.Equal("sp1", Play.Sprite("open_leaderboard2"));

		// "call" runs a method by name on the object, here without any button.
		Play.Do("click open_how_to", "call main_menu goToRate");
		Assert.True(Play.Printed("Application.OpenURL https://www.youtube.com/watch?v=wEeWjGL2oe0"));
		Assert.True(Play.Printed("Application.OpenURL market://details?id=com.velvidor.plus4"));

		foreach ((string button, string scene) in new[] { ("start_new_game", "game_play"), ("start_time_mode", "game_play_2"), ("open_stats", "game_stats") })
		{
			Play.Start("click " + button);
			Assert.Equal(scene, Engine.Scene);
		}
		// A scene is loaded directly, since the last loop pass left the stats scene.
		Play.Do("load main_menu", "click main_exit");
		Assert.True(Engine.HasQuit);
	}

	[Theory]
	[InlineData("Escape")]
	[InlineData("Menu")]
	public void BackAndMenuKeysQuitFromTheMainMenu(string key)
	{
		Play.Start("key " + key);
		Assert.True(Engine.HasQuit);
	}

	[Fact]
	public void MainMenuSignsInAndItsScreensShowWhatAWonGameReported()
	{
		Play.Start();
		// Loading the main menu alone signs in to Play Games.
		Assert.True(Social.localUser.authenticated);
		Play.Do("click open_leaderboard1");
		Assert.True(Play.Printed("Play Games leaderboard CgkIwvqqgNYKEAIQAA: no score"));

		Play.Do("click start_new_game", "wait 40");
		// The tenth game was played signed out: the beginner achievement goes with the eleventh.
		PlayerPrefs.SetInt("m1_numberOfTotalPlay", 10);
		Play.Win();
		string score = Play.Text("success_score");
		// Going back to the menu and opening each screen prints what the win reported; the best
		// score equals the end panel's score.
		Play.Do("click exit", "click open_achievements", "click open_leaderboard1", "click open_leaderboard2");
		Assert.True(Play.Printed("Play Games leaderboard CgkIwvqqgNYKEAIQAA: best score " + score));
		Assert.True(Play.Printed("Play Games achievements: ACHIEVEMENT_ID_FAST_PLAYER 100%, CgkIwvqqgNYKEAIQAg 100%"));
		Assert.True(Play.Printed("Play Games leaderboard CgkIwvqqgNYKEAIQCQ: no score"));
	}

	[Fact]
	public void NothingIsReportedWhilePlayGamesIsNotSignedIn()
	{
		Play.Start();
		// As if the main menu had never signed in: the engine's own platform is active.
		Social.Active = new Local();
		Play.Do("click start_new_game", "wait 40");
		Play.Win();
		Play.Do("click exit", "click open_achievements", "click open_leaderboard1");
		// With the engine's own platform active, every report answers false and nothing reaches
		// Play Games.
		Assert.True(Play.Printed("Play Games achievements: none reported"));
		Assert.True(Play.Printed("Play Games leaderboard CgkIwvqqgNYKEAIQAA: no score"));
	}

	[Fact]
	public void StatsSceneShowsEachModesStoredStatsAndGoesBack()
	{
		Play.Start();
		PlayerPrefs.SetInt("m1_numberOfTotalPlay", 5);
		PlayerPrefs.SetInt("m2_gameWin", 3);
		PlayerPrefs.SetFloat("m3_turnAverage", 4.5f);
		PlayerPrefs.SetFloat("m1_expertise", 87.9f);
		Play.Do("click open_stats");
		Assert.Equal("5", Play.Text("m1_totalplay"));
		Assert.Equal("3", Play.Text("m2_totalwin"));
		Assert.Equal("4.50", Play.Text("m3_averageturn"));
		// 87.9 shows as %87: the fraction is cut off, not rounded.
		Assert.Equal("%87", Play.Text("m1_expertise"));
		// m3_bestScore was never set, so the default 0 shows.
		Assert.Equal("0", Play.Text("m3_bestscore"));

		Play.Do("click back");
		Assert.Equal("main_menu", Engine.Scene);
		// Escape returns from the stats scene just as the back button does.
		Play.Do("click open_stats", "key Escape");
		Assert.Equal("main_menu", Engine.Scene);
	}
}

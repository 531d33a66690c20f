/*
 * End-of-game tests: clocks, missed turns, the end panel, the stored statistics, the rate prompt,
 * restart and exit, and interstitial ads. A "wait" command advances game time. Play.Win and
 * Play.Lose drive whole guesses, and PlayerPrefs is set directly to fake earlier games.
 */
using System.Globalization;
using System.Linq;
using UnityEngine;
using Xunit;

public class GameEndTests
{
	[Fact]
	public void ClassicClockCountsUpInMinutesAndSeconds()
	{
		Play.Start("click start_new_game", "wait 75.5");
		// 75.5 seconds shows as 1 minute 15 seconds; the half second is dropped.
		Assert.Equal("01:15", Play.Text("timerText"));
	}

	[Fact]
	public void TimerModeCountsDownScoresAMissedTurnAndAGuessResetsIt()
	{
		// A secret with a 9: a missed turn, stored as 9999, still matches no digit.
		do Play.Start("click start_time_mode", "wait 3.5"); while (!Play.Secret().Contains(9));
		// After 3.5 s the countdown reads 10; 0.5 s after a guess it reads 13, so the guess put
		// the countdown back to its start.
		Assert.Equal("10", Play.Text("timerText"));
		Assert.Equal("sTimer3", Play.Sprite("timer_bg"));

		int[] guess = Play.WrongGuesses()[0];
		Play.Guess(guess);
		Play.Do("click clear", "wait 0.5");
		Assert.Equal("13", Play.Text("timerText"));
		// 0.5 s of the 13.5 s reached by then has already run, so 13 more seconds runs out the
		// countdown and turn 2 is recorded as missed.
		Play.Do("wait 13");
		Assert.Equal("  MISSED", Play.Text("historytext02"));
		Assert.Equal("srRes0", Play.Sprite("result_plus"));
		Assert.Equal("srRes0", Play.Sprite("result_minus"));
		Assert.Equal(2, Play.Turn());
	}

	[Fact]
	public void WinOnTheThirdTurnOpensTheEndPanelAndCountsTheClassicGame()
	{
		// Ten seconds run first, so the end panel's time is not zero.
		Play.Start("click start_new_game", "wait 10");
		Assert.False(Play.Shown("EndScreen"));
		int[] secret = Play.Secret();
		Play.Guess(Play.WrongGuesses()[0]);
		Play.Guess(Play.WrongGuesses()[1]);
		// The third submitted guess, so success_turn reads 3.
		Play.Win();

		Assert.True(Play.Shown("EndScreen"));
		Assert.Equal("sucs", Play.Sprite("resultimage"));
		Assert.Equal("3", Play.Text("success_turn"));
		Assert.True(int.Parse(Play.Text("success_score")) > 0);
		Assert.Equal(Play.Text("timerText"), Play.Text("success_time"));
		// One "no" sprite per secret digit, in order.
		Assert.Equal(secret.Select(d => "no" + d), Enumerable.Range(1, 4).Select(i => Play.Sprite("target_digit" + i)));
		Assert.Equal("1", Play.Text("stat_totalplay"));
		Assert.Equal("1", Play.Text("stat_playwin"));
		Assert.Equal(1, PlayerPrefs.GetInt("m1_gameWin"));
		// A classic game writes only m1_ keys; no m2_ key is created.
		Assert.False(PlayerPrefs.HasKey("m2_numberOfTotalPlay"));
	}

	[Fact]
	public void TwelveWrongGuessesLoseWithScoreZero()
	{
		Play.Start("click start_new_game", "wait 5");
		Play.Lose();
		Assert.True(Play.Shown("EndScreen"));
		Assert.Equal("fail", Play.Sprite("resultimage"));
		// The twelfth wrong guess ends the game with twelve turns and fills history row 12.
		Assert.Equal("12", Play.Text("success_turn"));
		Assert.Equal("0", Play.Text("success_score"));
		Assert.Equal("1", Play.Text("stat_totalloss"));
		Assert.True(Play.Shown("historytext12"));
	}

	[Fact]
	public void TimerModeWinCountsUnderItsOwnKeysAndScoresNoMoreTurns()
	{
		Play.Start("click start_time_mode", "wait 2");
		Play.Win();
		Assert.Equal("sucs", Play.Sprite("resultimage"));
		Assert.Equal(1, PlayerPrefs.GetInt("m2_gameWin"));
		Assert.True(PlayerPrefs.GetInt("m2_bestScore") > 0);
		Assert.False(PlayerPrefs.HasKey("m1_numberOfTotalPlay"));
		Play.Do("wait 30");
		// After the win the timer stops: thirty more seconds add no missed turn.
		Assert.Equal(1, Play.Turn());
	}

	[Fact]
	public void TurnAverageRunsOverAllGamesAndExpertiseFallsPastSixTurns()
	{
		Play.Start("click start_new_game", "wait 5");
		Play.Win();
		Assert.Equal("1.00", Play.Text("stat_turnaverage"));
		Assert.Equal("100", Play.Text("stat_expertise"));

		Play.Start("click start_new_game", "wait 5");
		// Fakes three earlier games averaging 6 turns, so losing at turn 12 gives (3 × 6 + 12) / 4
		// = 7.50.
		PlayerPrefs.SetInt("m1_numberOfTotalPlay", 3);
		PlayerPrefs.SetFloat("m1_turnAverage", 6f);
		Play.Lose();
		Assert.Equal("7.50", Play.Text("stat_turnaverage"));
		Assert.Equal("75", Play.Text("stat_expertise"));
	}

	[Theory]
	[InlineData("ratenow", 1)]
	[InlineData("ratelater", 0)]
	[InlineData("ratenever", 1)]
	public void RatePromptAfterTheThirdClassicWinClosesAndRemembersTheAnswer(string answer, int rated)
	{
		Play.Start("click start_new_game", "wait 5");
		// Two stored wins make this win the third classic one, which brings up the rate prompt.
		PlayerPrefs.SetInt("m1_gameWin", 2);
		Play.Win();
		Assert.True(Play.Shown("rate_text"));
		Play.Do("click " + answer);
		Assert.False(Play.Shown("ratenow"));
		// "ratenow" and "ratenever" both store 1; "ratelater" leaves the key unset, so GetInt
		// gives 0. Only "ratenow" opens the store page.
		Assert.Equal(rated, PlayerPrefs.GetInt("m1_gameRated"));
		Assert.Equal(answer == "ratenow", Play.Printed("Application.OpenURL market://details?id=com.velvidor.plus4"));
	}

	[Fact]
	public void RestartStartsAFreshGameAndExitGoesToTheMenu()
	{
		Play.Start("click start_new_game", "wait 5");
		Play.Win();
		// Restart reloads the same scene with turn 0 and an empty history.
		Play.Do("click restart");
		Assert.Equal("game_play", Engine.Scene);
		Assert.False(Play.Shown("EndScreen"));
		Assert.Equal(0, Play.Turn());
		Assert.False(Play.Shown("historybox01"));

		Play.Do("wait 5");
		Play.Win();
		Play.Do("click exit");
		Assert.Equal("main_menu", Engine.Scene);
	}

	[Fact]
	public void InterstitialAdShowsOnRestartAfterEveryThirdGameOfTheMode()
	{
		Play.Start("click start_new_game");
		for (int game = 1; game <= 3; game++)
		{
			Play.Do("wait 5");
			Play.Win();
			Play.Do("click restart");
			// The ad is printed only at the third restart, not at the first two.
			Assert.Equal(game == 3, Play.Printed("Interstitial ad shown: ca-app-pub-0000000000000000/0000000000"));
		}
		Play.Start("click start_time_mode", "wait 5");
		// Mode 1's count is set to 2 so that a wrongly shared count would reach 3 with this mode-2
		// game; no ad shows, so each mode counts on its own.
		PlayerPrefs.SetInt("m1_numberOfTotalPlay", 2);
		Play.Win();
		Play.Do("click restart");
		Assert.False(Play.Printed("Interstitial ad shown"));
	}

	[Fact]
	public void HintCartoonAndStatsPanelShowAndHide()
	{
		Play.Start();
		PlayerPrefs.SetInt("m1_numberOfTotalPlay", 2);
		// Two classic games are stored before the click, and the cartoon then shows cart2.
		Play.Do("click start_new_game", "call hint_window setImage");
		Assert.Equal("hintENG", Play.Sprite("hint_window"));
		CultureInfo.CurrentCulture = new CultureInfo("tr-TR");
		// The culture is restored in finally so that later tests do not run in Turkish.
		try { Play.Do("call hint_window setImage"); }
		finally { CultureInfo.CurrentCulture = CultureInfo.InvariantCulture; }
		Assert.Equal("hintTR", Play.Sprite("hint_window"));
		Play.Do("click hint_window");
		Assert.False(Play.Shown("hint_window"));

		Assert.Equal("cart2", Play.Sprite("cartoon"));
		Play.Do("click cartoon");
		Assert.False(Play.Shown("cartoon"));

		float home = Play.Position("statistics").y;
		Play.Do("click statistics");
		// The panel slides down 2.1 and back; only three decimals are compared because the float
		// sums round.
		Assert.Equal(home - 2.1f, Play.Position("statistics").y, 3);
		Play.Do("click statistics");
		Assert.Equal(home, Play.Position("statistics").y);
	}
}

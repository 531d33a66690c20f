/*
 * Drives the three-digit play scene through scripted commands with the Play and Engine helpers,
 * then checks on-screen text, sprites and stored PlayerPrefs values. One test makes an empty guess
 * and a repeated guess before winning, then checks the leaderboard and achievement output; the
 * other loses, restarts and checks when an interstitial ad is printed.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ThreeDigitTests
{
	[Fact]
	public void ThreeDigitModePlaysToAWinCountedUnderItsOwnKeysAndLeaderboard()
	{
		Play.Start("load game_play_plus3", "wait 5", "drag cube4 slot3", "click cube4");
		Assert.True(Play.AtHome("cube4"));
		Play.Do("drag cube4 slot3", "click clear", "drag cube0 slot1", "drag cube5 slot2", "drag cube6 slot2", "click submit");
		Assert.True(Play.AtHome("cube4"));
		Assert.True(Play.AtHome("cube0"));
		Assert.True(Play.AtHome("cube6"));
		Assert.Equal("   EMPTY TRY", Play.Text("errorText"));
		Play.Do("click errorClose");

		int[] secret = Play.Secret();
		int[] guess = Play.WrongGuesses()[0];
		// Plus counts digits in the right place; minus counts guess digits found anywhere in the
		// secret, less those. For secret 1,2,3 and guess 3,2,7: plus is 1 (the 2), two digits are
		// contained, so minus is 1.
		int plus = Enumerable.Range(0, 3).Count(i => guess[i] == secret[i]);
		int minus = guess.Count(secret.Contains) - plus;
		Play.Guess(guess);
		Assert.Equal(string.Concat(guess) + ": +" + plus + " -" + minus, Play.Text("historytext01"));
		Assert.Equal("srRes" + plus, Play.Sprite("result_plus"));
		Play.Do("click submit");
		Assert.Equal("ALREADY TRIED", Play.Text("errorText"));
		Play.Do("click errorClose");

		// The tenth game was played signed out: the beginner achievement goes with the eleventh.
		PlayerPrefs.SetInt("m3_numberOfTotalPlay", 10);
		Play.Win();
		// The wrong guess filled the first history line, so the winning guess is the last one
		// shown.
		Assert.Equal("historytext02", Engine.Objects.Last(o => o.name.StartsWith("historytext") && Play.Shown(o.name)).name);
		Assert.Equal("sucs", Play.Sprite("resultimage"));
		Assert.Equal("2", Play.Text("success_turn"));
		string score = Play.Text("success_score");
		Assert.True(int.Parse(score) > 0);
		Assert.Equal(Play.Text("timerText"), Play.Text("success_time"));
		Assert.Equal(secret.Select(d => "no" + d), Enumerable.Range(1, 3).Select(i => Play.Sprite("target_digit" + i)));
		Assert.Equal("1", Play.Text("stat_playwin"));
		Assert.Equal(1, PlayerPrefs.GetInt("m3_gameWin"));

		Play.Do("click exit", "click open_leaderboard3", "click open_achievements");
		Assert.True(Play.Printed("Play Games leaderboard LEADERBOARD_ID_3: best score " + score));
		Assert.True(Play.Printed("ACHIEVEMENT_ID_BEGINNER 100%"));
	}

	[Fact]
	public void ThreeDigitModeLosesAfterTwelveTurnsAndRestartsWithAnAdEveryThirdGame()
	{
		Play.Start("load game_play_plus3", "wait 5");
		// With the count seeded at 1, the restart after this loss prints no ad, but the restart
		// after the following win does.
		PlayerPrefs.SetInt("m3_numberOfTotalPlay", 1);
		Play.Lose();
		Assert.Equal("fail", Play.Sprite("resultimage"));
		Assert.Equal("0", Play.Text("success_score"));
		Assert.Equal("1", Play.Text("stat_totalloss"));
		Play.Do("click restart");
		Assert.False(Play.Printed("Interstitial ad shown"));
		Assert.Equal("game_play_plus3", Engine.Scene);
		Assert.Equal(0, Play.Turn());

		Play.Do("wait 5");
		Play.Win();
		Play.Do("click restart");
		Assert.True(Play.Printed("Interstitial ad shown"));
	}
}

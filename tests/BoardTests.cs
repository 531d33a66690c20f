/*
 * Board tests for the classic four-digit mode. Each test starts from the main menu through
 * Play.Start and moves cubes with "drag" and "click" commands. Cubes are then checked against the
 * slots by position, with any y below 0 counting as home. The secret and the turn count are read
 * from the game script itself.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class BoardTests
{
	/// <summary>
	/// Only x and y are compared, so a cube's depth does not matter; in a slot its z is -2, as the
	/// first test checks.
	/// </summary>
	private static bool InSlot(string cube, string slot) => Play.Position(cube).x == Play.Position(slot).x && Play.Position(cube).y == Play.Position(slot).y;

	[Fact]
	public void DraggedCubeLandsInTheSlotAndItsDigitIsGuessed()
	{
		Play.Start("click start_new_game", "drag cube5 slot2");
		Assert.True(InSlot("cube5", "slot2"));
		Assert.Equal(-2f, Play.Position("cube5").z);
	}

	[Fact]
	public void DropBetweenTwoFreeSlotsTakesTheLowerAndSlotOneRefusesZero()
	{
		Play.Start("click start_new_game");
		// The midpoint between slot1 and slot2, where both slots are equally near.
		float between = (Play.Position("slot1").x + Play.Position("slot2").x) / 2;
		// Both slots are free, so the lower one, slot1, is picked; slot1 refuses 0, so cube0 goes
		// home instead of trying slot2.
		Player.DragTo("cube0", new Vector3(between, 2, 0));
		Assert.True(Play.AtHome("cube0"));
		Play.Do("drag cube0 slot1");
		Assert.True(Play.AtHome("cube0"));
		Player.DragTo("cube7", new Vector3(between, 2, 0));
		Assert.True(InSlot("cube7", "slot1"));
		// Same drop point: slot1 now holds cube7, so cube8 takes slot2.
		Player.DragTo("cube8", new Vector3(between, 2, 0));
		Assert.True(InSlot("cube8", "slot2"));
	}

	[Fact]
	public void DropOnATakenSlotOrOnNoSlotSendsTheCubeHomeAndFreesItsSlot()
	{
		// The last drag puts cube3 onto slot2, which cube4 holds, so cube3 goes home; cube6 then
		// landing in slot1 shows that slot1 was freed.
		Play.Start("click start_new_game", "drag cube3 slot1", "drag cube4 slot2", "drag cube3 slot2");
		Assert.True(Play.AtHome("cube3"));
		Play.Do("drag cube6 slot1");
		Assert.True(InSlot("cube6", "slot1"));

		// Dropping onto another cube is a drop on no slot: home, and slot1 is free again.
		Play.Do("drag cube6 cube9");
		Assert.True(Play.AtHome("cube6"));
		Play.Do("drag cube1 slot1");
		Assert.True(InSlot("cube1", "slot1"));

		// Moving a cube from one slot to another frees the first.
		Play.Do("drag cube1 slot3", "drag cube2 slot1");
		Assert.True(InSlot("cube1", "slot3"));
		Assert.True(InSlot("cube2", "slot1"));
	}

	[Fact]
	public void TapAtHomeTogglesTheNotInMarkAndTapInASlotSendsTheCubeHome()
	{
		Play.Start("click start_new_game", "click cube5");
		Assert.True(Play.Shown("cube5_mask"));
		Play.Do("click cube5");
		Assert.False(Play.Shown("cube5_mask"));

		// A cube in a slot goes home when tapped, and cube7 landing in slot4 shows that the slot
		// was freed.
		Play.Do("drag cube5 slot4", "click cube5");
		Assert.True(Play.AtHome("cube5"));
		Play.Do("drag cube7 slot4");
		Assert.True(InSlot("cube7", "slot4"));
	}

	[Fact]
	public void ClearSendsEveryCubeHomeAndFreesEverySlot()
	{
		Play.Start("click start_new_game", "drag cube1 slot1", "drag cube2 slot2", "drag cube3 slot3", "drag cube4 slot4", "click clear");
		Assert.All(new[] { "cube1", "cube2", "cube3", "cube4" }, cube => Assert.True(Play.AtHome(cube)));
		// Only slot4 is filled here, so the submit finding an empty try shows that slots 1 to 3
		// were freed by the clear.
		Play.Do("drag cube5 slot4", "click submit");
		Assert.Equal("   EMPTY TRY", Play.Text("errorText"));
	}

	[Fact]
	public void SubmitShowsPlusMinusSpritesAndTheTurnsHistoryRow()
	{
		Play.Start("click start_new_game");
		int[] secret = Play.Secret();
		int[] guess = { secret[1], secret[0], secret[2], secret[3] };
		// If secret[1] is 0, swapping the first two digits would put 0 in slot1, which refuses it,
		// so the last two digits are swapped instead; either way two digits are in place and two
		// are swapped, giving +2 -2.
		if (guess[0] == 0) guess = new[] { secret[0], secret[1], secret[3], secret[2] };
		Play.Guess(guess);
		Assert.Equal("srRes2", Play.Sprite("result_plus"));
		Assert.Equal("srRes2", Play.Sprite("result_minus"));
		Assert.Equal(string.Concat(guess) + ": +2 -2", Play.Text("historytext01"));
		Assert.True(Play.Shown("historybox01"));
		Assert.False(Play.Shown("historytext02"));
		Assert.Equal(1, Play.Turn());
	}

	[Fact]
	public void PlusCountsRightPlacesAndMinusRightDigitsInOtherPlaces()
	{
		Play.Start("click start_new_game");
		int[] secret = Play.Secret();
		// Digits 1 to 9 that are not in the secret; with four secret digits at least five remain,
		// enough for guesses built from others[0] to others[3].
		int[] others = Enumerable.Range(1, 9).Where(d => !secret.Contains(d)).ToArray();
		int[][] guesses = {
			others.Take(4).ToArray(),
			new[] { secret[0], others[0], others[1], secret[1] },
			new[] { others[2], secret[1], secret[2], secret[0] },
		};
		// Second guess: secret[0] in its place (+1) and secret[1] in place four (-1). Third:
		// secret[1] and secret[2] in place (+2) and secret[0] in place four (-1).
		string[] rows = { ": +0 -0", ": +1 -1", ": +2 -1" };
		for (int i = 0; i < 3; i++)
		{
			Play.Guess(guesses[i]);
			Assert.Equal(string.Concat(guesses[i]) + rows[i], Play.Text("historytext0" + (i + 1)));
		}
	}

	[Fact]
	public void EmptyAndRepeatedGuessesShowTheirErrorAndCostNoTurn()
	{
		Play.Start("click start_new_game", "drag cube1 slot1", "click submit");
		Assert.Equal("   EMPTY TRY", Play.Text("errorText"));
		Play.Do("click errorClose");
		Assert.False(Play.Shown("ErrorWindow"));

		int[] guess = Play.WrongGuesses()[0];
		Play.Guess(guess);
		Assert.False(Play.Shown("ErrorWindow"));
		// The board still holds the guess just submitted, so this submit repeats it and the turn
		// count stays at 1.
		Play.Do("click submit");
		Assert.Equal("ALREADY TRIED", Play.Text("errorText"));
		Assert.Equal(1, Play.Turn());
	}

	[Fact]
	public void TimerModeDropsARepeatedGuessSilently()
	{
		Play.Start("click start_time_mode");
		Play.Guess(Play.WrongGuesses()[0]);
		Play.Do("click submit");
		Assert.False(Play.Shown("ErrorWindow"));
		Assert.Equal(1, Play.Turn());
	}
}

//CLASS - SCOREBOARD
public static class plus4_scoreboard1
{
	/// <summary>
	/// Each constant is an id string, and the achievement ids are passed as the first argument of
	/// Social.ReportProgress.
	/// </summary>
	public const string achievement_the_beginner__retro = "ACHIEVEMENT_ID_THE_BEGINNER_RETRO";
	public const string leaderboard_plus_4__retro_scoreboard = "LEADERBOARD_ID_RETRO_SCOREBOARD";
	/// <summary>
	/// timer.getScoreFromTime reports this when the finishing time is 31 to 59 whole seconds, and
	/// only until the PlayerPrefs flag p_m1_ach_fast is saved as 1.
	/// </summary>
	public const string achievement_fast_player = "ACHIEVEMENT_ID_FAST_PLAYER";
	public const string achievement_turn_average_gold__retro = "ACHIEVEMENT_ID_TURN_AVERAGE_GOLD_RETRO";
	/// <summary>
	/// submit_estimation reports this when a submitted guess scores +0 -0.
	/// </summary>
	public const string achievement_catch_0_0 = "ACHIEVEMENT_ID_CATCH_0_0";
	public const string achievement_the_expert__retro = "ACHIEVEMENT_ID_THE_EXPERT_RETRO";
	public const string achievement_turn_average_silver__retro = "ACHIEVEMENT_ID_TURN_AVERAGE_SILVER_RETRO";
	public const string achievement_dedicated_timer_mode = "ACHIEVEMENT_ID_DEDICATED_TIMER_MODE";
	public const string achievement_dedicated__retro = "ACHIEVEMENT_ID_DEDICATED_RETRO";
	public const string achievement_the_beginner__3_mode = "ACHIEVEMENT_ID_THE_BEGINNER_3_MODE";
	public const string achievement_best_scorer__retro = "ACHIEVEMENT_ID_BEST_SCORER_RETRO";
	/// <summary>
	/// timer.getScoreFromTime reports this for finishing times of 1 to 30 whole seconds, and only
	/// until p_m1_ach_fastest is saved as 1.
	/// </summary>
	public const string achievement_fastest_player = "ACHIEVEMENT_ID_FASTEST_PLAYER";
	public const string leaderboard_plus_4__3_mode_scoreboard = "LEADERBOARD_ID_3_MODE_SCOREBOARD";
	public const string achievement_turn_average_bronze__retro = "ACHIEVEMENT_ID_TURN_AVERAGE_BRONZE_RETRO";
	public const string leaderboard_plus_4__timer_mode_scoreboard = "LEADERBOARD_ID_TIMER_MODE_SCOREBOARD";
	public const string achievement_the_expert__3_mode = "ACHIEVEMENT_ID_THE_EXPERT_3_MODE";
	public const string achievement_the_expert__timer_mode = "ACHIEVEMENT_ID_THE_EXPERT_TIMER_MODE";
	/// <summary>
	/// submit_estimation reports this after three consecutive +0 -1 results, which are counted in
	/// the PlayerPrefs key p_m1_ach_wishluck.
	/// </summary>
	public const string achievement_wish_luck = "ACHIEVEMENT_ID_WISH_LUCK";
	public const string achievement_the_beginner__timer_mode = "ACHIEVEMENT_ID_THE_BEGINNER_TIMER_MODE";
	public const string achievement_dedicated__3_mode = "ACHIEVEMENT_ID_DEDICATED_3_MODE";

}

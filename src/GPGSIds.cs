/// <summary>
/// Holds the leaderboard identifier as a compile-time constant string.
/// </summary>
public static class GPGSIds {
	public const string leaderboard_highscore = "YOUR_LEADERBOARD_ID";
}

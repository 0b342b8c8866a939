/// <summary>
/// Holds the two leaderboard identifiers as string constants, one per leaderboard.
/// </summary>
public static class GPGSIds {
  public const string leaderboard_time_in_leaderboard_seconds = "YOUR_LEADERBOARD_ID_TIME";
  public const string leaderboard_points_total_cells_collected = "YOUR_LEADERBOARD_ID_POINTS";
}

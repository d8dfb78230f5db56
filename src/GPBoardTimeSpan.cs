/// <summary>
/// Time span of the leaderboard.
/// </summary>
public enum GPBoardTimeSpan
{
    /// <summary>
    /// Scores within the last 24 hours.
    /// </summary>
    TIME_SPAN_DAILY = 0,

    /// <summary>
    /// Scores within the last week.
    /// </summary>
    TIME_SPAN_WEEKLY = 1,

    /// <summary>
    /// All-time scores.
    /// </summary>
    TIME_SPAN_ALL_TIME = 2
}

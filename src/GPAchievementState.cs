/// <summary>
/// State of an achievement.
/// </summary>
public enum GPAchievementState
{
    /// <summary>
    /// The achievement is unlocked.
    /// </summary>
    STATE_UNLOCKED = 0,

    /// <summary>
    /// The achievement is revealed.
    /// </summary>
    STATE_REVEALED = 1,

    /// <summary>
    /// The achievement is hidden.
    /// </summary>
    STATE_HIDDEN = 2
}

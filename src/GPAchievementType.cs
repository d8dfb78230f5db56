/// <summary>
/// Type of achievement.
/// </summary>
public enum GPAchievementType
{
    /// <summary>
    /// Standard achievement.
    /// </summary>
    TYPE_STANDARD = 0,

    /// <summary>
    /// Incremental achievement.
    /// </summary>
    TYPE_INCREMENTAL = 1
}

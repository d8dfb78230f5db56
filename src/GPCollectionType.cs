/// <summary>
/// Collection type of the leaderboard.
/// </summary>
public enum GPCollectionType
{
    /// <summary>
    /// Public scores.
    /// </summary>
    COLLECTION_PUBLIC = 0,

    /// <summary>
    /// Social scores.
    /// </summary>
    COLLECTION_SOCIAL = 1
}

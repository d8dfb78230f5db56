/// <summary>
/// Byte-sized matchmaking modes with fixed values 0 to 2; FillRoom is default.
/// </summary>
public enum MatchmakingMode : byte
{

    FillRoom = 0,

    SerialMatching = 1,

    RandomMatching = 2
}

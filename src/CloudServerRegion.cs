/// <summary>
/// Class to offer lists of the regions for the PUN regions
/// </summary>
public enum CloudServerRegion
{
    /// <summary>
    /// Implicit values run from EU = 0 to Japan = 3, so order matters.
    /// </summary>
    EU,

    US,

    Asia,

    Japan,
}

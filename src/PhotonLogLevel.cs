/// <summary>
/// Defines how much debug information is sent off for the various situations in Photon.
/// </summary>
/// <remarks>
/// This specifies an upper threshold for filtering debug info. Filtering must be done locally and costs a bit of time, so in general you want as little
/// debug information being sent as possible.
/// </remarks>
public enum PhotonLogLevel
{

    /// <summary>Shows errors only.</summary>
    ErrorsOnly,

    /// <summary>Shows some info and all errors.</summary>
    Informational,


    /// <summary>Shows all (who was created, how many subscriptions happen, etc).</summary>
    Full
}

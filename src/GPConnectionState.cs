/// <summary>
/// Game Services connection states.
/// </summary>
public enum GPConnectionState
{
    /// <summary>
    /// The client was not configured correctly.
    /// </summary>
    STATE_UNCONFIGURED = 0,

    /// <summary>
    /// The client is disconnected from the service.
    /// </summary>
    STATE_DISCONNECTED = 1,

    /// <summary>
    /// The client is connecting to the service.
    /// </summary>
    STATE_CONNECTING = 2,

    /// <summary>
    /// The client is connected to the service.
    /// </summary>
    STATE_CONNECTED = 3
}

/// <summary>
/// Connection lifecycle states, including an application-initializing state alongside connect and
/// disconnect.
/// </summary>
public enum ConnectionState
{
    Disconnected,
    Connecting,
    Connected,
    Disconnecting,
    InitializingApplication
}

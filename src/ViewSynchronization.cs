/// <summary>
/// Synchronization modes with fixed values 0 to 3; Off is zero, the default.
/// </summary>
public enum ViewSynchronization
{
    Off = 0,
    ReliableDeltaCompressed = 1,
    Unreliable = 2,
    UnreliableOnChange = 3
}

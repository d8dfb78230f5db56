/// <summary>
/// Which transform parts to serialize, numbered 0 to 4 with All last.
/// </summary>
public enum OnSerializeTransform
{
    OnlyPosition = 0,

    OnlyRotation = 1,

    OnlyScale = 2,

    PositionAndRotation = 3,

    All = 4
}

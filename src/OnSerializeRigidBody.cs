/// <summary>
/// Which rigidbody data to serialize: velocity only, angular velocity only, or all.
/// </summary>
public enum OnSerializeRigidBody
{
    OnlyVelocity = 0,

    OnlyAngularVelocity = 1,

    All = 2
}

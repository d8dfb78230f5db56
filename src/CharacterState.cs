/// <summary>
/// Implicit values 0 to 4 follow declaration order; reordering changes stored numbers.
/// </summary>
public enum CharacterState
{
    Idle,
    Walking,
    Trotting,
    Running,
    Jumping,
}

/// <summary>
/// An unassigned JoinType equals CreateGame, the zero value.
/// </summary>
internal enum JoinType
{
   /// <summary>Make sure this is the first value, so we don't accidentally use it as default.</summary>
    CreateGame,

    JoinGame,

    JoinRandomGame,

    JoinOrCreateOnDemand
}

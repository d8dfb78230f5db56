/// <summary>
/// Target groups All, Others, MasterClient, plus buffered forms of All and Others.
/// </summary>
public enum PhotonTargets
{

    All,

    Others,

    MasterClient,

    AllBuffered,

    OthersBuffered,
}

/// <summary>
/// Available types of custom authentication.
/// </summary>
/// <remarks>
/// To use pre-defined types of web authentication, you must setup the related secrets in the Dashboard.
/// Otherwise, the service will refuse the authentication requests.
/// </remarks>
public enum CustomAuthenticationType : byte
{
    /// <summary>
    /// Use a custom authentification service.
    /// </summary>
    Custom = 0,


    /// <summary>Authenticates users by their Steam Account. Set auth values accordingly!</summary>
    Steam = 1,


    /// <summary>Authenticates users by their Facebook Account. Set auth values accordingly!</summary>
    Facebook = 2,

    /// <summary>Disables custom authentication. Same as not providing any AuthenticationValues for connect (more precisely for: OpAuthenticate).</summary>
    None = byte.MaxValue,
}

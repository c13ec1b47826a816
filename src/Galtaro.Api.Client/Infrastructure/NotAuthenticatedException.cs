namespace Galtaro.Api.Client.Infrastructure;

/// <summary>
/// Thrown before a call is made when the client holds no token, and when a token refresh fails
/// for a call that has no response to hand back.
/// </summary>
public class NotAuthenticatedException : Exception
{
    public NotAuthenticatedException()
        : base("Not signed in.") { }
}

namespace Torrinix.Graph;

/// <summary>
/// Defines a contract for authentication in the Microsoft Graph SDK.
/// </summary>
/// <remarks>
/// Provide implementations of this interface to specify how Microsoft Graph SDK should
/// authenticate requests.
/// </remarks>
public interface IAuthenticationProvider
{
    /// <summary>
    /// Authenticates the specified HTTP request message.
    /// </summary>
    /// <param name="request">An HTTP request message to authenticate.</param>
    /// <returns>An async task.</returns>
    Task AuthenticateRequestAsync(HttpRequestMessage request);
}

/// <summary>
/// Delegate interface for authenticating a request. Can be used as an alternative to <see cref="IAuthenticationProvider" />.
/// </summary>
/// <param name="request">An HTTP request message to authenticate.</param>
public delegate Task AuthenticateRequestAsyncDelegate(HttpRequestMessage request);

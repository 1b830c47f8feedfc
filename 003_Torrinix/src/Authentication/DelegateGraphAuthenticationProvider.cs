using Microsoft.Kiota.Abstractions;

namespace Torrinix.Authentication;

/// <summary>
/// Authenticates each outgoing Microsoft Graph request by running the given delegate on it, the
/// way the Graph v4 DelegateAuthenticationProvider did.
/// </summary>
public sealed class DelegateGraphAuthenticationProvider : Microsoft.Kiota.Abstractions.Authentication.IAuthenticationProvider
{
    private readonly Func<RequestInformation, Task> authenticateRequestAsync;

    public DelegateGraphAuthenticationProvider(Func<RequestInformation, Task> authenticateRequestAsync)
    {
        this.authenticateRequestAsync = authenticateRequestAsync;
    }

    public Task AuthenticateRequestAsync(RequestInformation request, Dictionary<string, object>? additionalAuthenticationContext = null, CancellationToken cancellationToken = default)
        => authenticateRequestAsync(request);
}

using Torrinix.Resources;

namespace Torrinix.Messaging;

public static class IRequestMessageExtensions
{
    /// <summary>
    /// A default Id or UserId throws ArgumentException, as for responses. Nothing else on the
    /// request is checked.
    /// </summary>
    public static void Validate(this IRequestMessage request)
    {
        Guard.Throw.ArgumentException(request.Id == default, Strings.ArgumentException_Request, nameof(request.Id));
        Guard.Throw.ArgumentException(request.UserId == default, Strings.ArgumentException_Request, nameof(request.UserId));
    }
}

using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using Torrinix.Graph;
using Torrinix.Resources;

namespace Torrinix.Messaging;

public static class IResponseMessageExtensions
{
    /// <summary>
    /// Throws the response's error; otherwise returns the response, so a call can be chained.
    /// </summary>
    [DebuggerStepThrough]
    public static T EnsureSuccess<T>(this T response) where T : IResponseMessage
    {
        if (response.Failed())
            throw RequestException.ForError(response.Error!);

        return response;
    }

    /// <summary>
    /// True if the response has an <see cref="IResponseMessage.Error"/> specified.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool Failed(this IResponseMessage response)
        => response.Error is not null;

    /// <summary>
    /// True if the response has no <see cref="IResponseMessage.Error"/> specified.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool Succeeded(this IResponseMessage response)
        => response.Error is null;

    /// <summary>
    /// A default Id or UserId throws ArgumentException. Nothing else on the response is checked.
    /// </summary>
    public static void Validate(this IResponseMessage response)
    {
        Guard.Throw.ArgumentException(response.Id == default, Strings.ArgumentException_NeedPositiveNumber, nameof(response.Id));
        Guard.Throw.ArgumentException(response.UserId == default, Strings.ArgumentException_NeedPositiveNumber, nameof(response.UserId));
    }
}

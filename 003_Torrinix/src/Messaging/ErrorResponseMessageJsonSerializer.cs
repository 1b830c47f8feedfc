/*
 * Extension that builds an ErrorResponseMessage by passing the whole JsonElement to its
 * constructor, marked for aggressive inlining.
 */
using System.Runtime.CompilerServices;

namespace Torrinix.Messaging;

/// <summary>
/// Builds ErrorResponseMessage objects from JSON.
/// </summary>
public static class ErrorResponseMessageJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ErrorResponseMessage GetErrorResponseMessage(this JsonElement element)
    {
        return new ErrorResponseMessage(element);
    }
}

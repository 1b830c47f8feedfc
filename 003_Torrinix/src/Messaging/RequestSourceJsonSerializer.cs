/*
 * Exposes RequestSource reads on System.Text.Json JsonElement values as extension methods, each
 * forwarding to a generic enum helper from Torrinix.Text.Json with RequestSource as its type
 * argument. Enum parsing rules therefore live in that shared helper rather than here. Overloads
 * pair a form that reads the element itself with one that names a property.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;

namespace Torrinix.Messaging;

public static class RequestSourceJsonSerializer
{
    /// <summary>
    /// AggressiveInlining asks the JIT to inline these one-line wrappers, so a call should cost
    /// about the same as calling the generic helper directly.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RequestSource GetRequestSource(this JsonElement element)
    {
        return element.GetEnum<RequestSource>();
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RequestSource GetRequestSource(this JsonElement element, string propertyName)
    {
        return element.GetEnum<RequestSource>(propertyName);
    }

    /// <summary>
    /// Returns RequestSource? instead of RequestSource; when null comes back is decided by
    /// TryGetEnum.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RequestSource? TryGetRequestSource(this JsonElement element, string propertyName)
    {
        return element.TryGetEnum<RequestSource>(propertyName);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<RequestSource> GetRequestSourceArray(this JsonElement element)
    {
        return element.GetEnumArray<RequestSource>();
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<RequestSource> GetRequestSourceArray(this JsonElement element, string propertyName)
    {
        return element.GetEnumArray<RequestSource>(propertyName);
    }

    /// <summary>
    /// Unlike the single-value Try form, the return type here is not nullable, and
    /// TryGetEnumArray's result is passed on unchanged.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<RequestSource> TryGetRequestSourceArray(this JsonElement element, string propertyName)
    {
        return element.TryGetEnumArray<RequestSource>(propertyName);
    }
}

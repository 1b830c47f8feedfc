/*
 * Extension methods that turn System.Text.Json elements into
 * HesApplicationControlStatusChangedResponse values. The single-element overload is the only
 * conversion point, and it calls the record's JSON constructor. Every other overload hands that
 * overload as a method-group factory to a shared helper, which finds the named property or walks
 * the array. Array results come back as IReadOnlyList, and the Try variants return nullable
 * results.
 */
#nullable enable
using Torrinix.Graph;
using Torrinix.Text.Json;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;

namespace Torrinix.Actors.HesApplications;

public static class HesApplicationControlStatusChangedResponseJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesApplicationControlStatusChangedResponse GetHesApplicationControlStatusChangedResponse(this JsonElement element)
    {
        return new HesApplicationControlStatusChangedResponse(element);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesApplicationControlStatusChangedResponse GetHesApplicationControlStatusChangedResponse(this JsonElement element, string propertyName)
    {
        return element.GetObject(propertyName, GetHesApplicationControlStatusChangedResponse);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesApplicationControlStatusChangedResponse? TryGetHesApplicationControlStatusChangedResponse(this JsonElement element, string propertyName)
    {
        return element.TryGetObject(propertyName, GetHesApplicationControlStatusChangedResponse);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HesApplicationControlStatusChangedResponse> GetHesApplicationControlStatusChangedResponseArray(this JsonElement element)
    {
        // The spread copies whatever sequence GetObjectArray yields into a new collection typed as
        // IReadOnlyList, so callers get a list that has already been built.
        return [.. element.GetObjectArray(GetHesApplicationControlStatusChangedResponse)];
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HesApplicationControlStatusChangedResponse> GetHesApplicationControlStatusChangedResponseArray(this JsonElement element, string propertyName)
    {
        return [.. element.GetObjectArray(propertyName, GetHesApplicationControlStatusChangedResponse)];
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HesApplicationControlStatusChangedResponse>? TryGetHesApplicationControlStatusChangedResponseArray(this JsonElement element, string propertyName)
    {
        // This overload casts instead of spreading, so no copy is made. The helper's own
        // collection is returned as is, and a null from the helper stays null.
        return (IReadOnlyList<HesApplicationControlStatusChangedResponse>?)element.TryGetObjectArray(propertyName, GetHesApplicationControlStatusChangedResponse);
    }
}

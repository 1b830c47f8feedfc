/*
 * Extension methods that turn JSON elements into HesApplicationInstallationResetRequest records
 * through the record's internal constructor, which reads the Guid at "id". The single-element
 * overload is the only place that calls the constructor. The property and array overloads pass it
 * as a method-group factory to shared helpers that find the named property or iterate the array,
 * and the Try variants return nullable results.
 */
#nullable enable
using Torrinix.Graph;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;

namespace Torrinix.Actors.HesApplications;

public static class HesApplicationInstallationResetRequestJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesApplicationInstallationResetRequest GetHesApplicationInstallationResetRequest(this JsonElement element)
    {
        return new HesApplicationInstallationResetRequest(element);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesApplicationInstallationResetRequest GetHesApplicationInstallationResetRequest(this JsonElement element, string propertyName)
    {
        return element.GetObject(propertyName, GetHesApplicationInstallationResetRequest);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesApplicationInstallationResetRequest? TryGetHesApplicationInstallationResetRequest(this JsonElement element, string propertyName)
    {
        return element.TryGetObject(propertyName, GetHesApplicationInstallationResetRequest);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HesApplicationInstallationResetRequest> GetHesApplicationInstallationResetRequestArray(this JsonElement element)
    {
        // Spreading into a collection expression copies the helper's sequence into a new
        // IReadOnlyList, so callers receive a list that has already been built.
        return [.. element.GetObjectArray(GetHesApplicationInstallationResetRequest)];
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HesApplicationInstallationResetRequest> GetHesApplicationInstallationResetRequestArray(this JsonElement element, string propertyName)
    {
        return [.. element.GetObjectArray(propertyName, GetHesApplicationInstallationResetRequest)];
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HesApplicationInstallationResetRequest>? TryGetHesApplicationInstallationResetRequestArray(this JsonElement element, string propertyName)
    {
        // This overload casts instead of spreading, so the helper's collection, or null, is
        // returned without a copy.
        return (IReadOnlyList<HesApplicationInstallationResetRequest>?)element.TryGetObjectArray(propertyName, GetHesApplicationInstallationResetRequest);
    }
}

/*
 * Parses HesApplicationInstallationHeartbeatRequest from JSON through extension methods on
 * JsonElement. The element overload calls the record's internal JsonElement constructor, which
 * reads the base request fields and then the "data" timestamp. The other overloads pass that
 * overload as a delegate to the GetObject, TryGetObject and array helpers. Because the extensions
 * are public and the constructor is internal, they are how code in other assemblies reaches it.
 */
namespace Torrinix.Actors.HesApplications;

using Torrinix.Text.Json;

using System.Text.Json;
using System.Runtime.CompilerServices;
using System.Collections.Generic;

public static class HesApplicationInstallationHeartbeatRequestJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesApplicationInstallationHeartbeatRequest GetHesApplicationInstallationHeartbeatRequest(this JsonElement element)
        => new(element);
    
    /// <summary>
    /// Looks up the named property and parses it with the overload above.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesApplicationInstallationHeartbeatRequest GetHesApplicationInstallationHeartbeatRequest(this JsonElement element, string propertyName)    
        => element.GetObject(propertyName, GetHesApplicationInstallationHeartbeatRequest);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesApplicationInstallationHeartbeatRequest? TryGetHesApplicationInstallationHeartbeatRequest(this JsonElement element, string propertyName)    
        => element.TryGetObject(propertyName, GetHesApplicationInstallationHeartbeatRequest);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HesApplicationInstallationHeartbeatRequest> GetHesApplicationInstallationHeartbeatRequestArray(this JsonElement element)    
        => element.GetObjectArray(GetHesApplicationInstallationHeartbeatRequest);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HesApplicationInstallationHeartbeatRequest> GetHesApplicationInstallationHeartbeatRequestArray(this JsonElement element, string propertyName)    
        => element.GetObjectArray(propertyName, GetHesApplicationInstallationHeartbeatRequest);

    /// <summary>
    /// Returns a nullable list with non-nullable elements, unlike the two Get array overloads.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HesApplicationInstallationHeartbeatRequest>? TryGetHesApplicationInstallationHeartbeatRequestArray(this JsonElement element, string propertyName)    
        => element.TryGetObjectArray(propertyName, GetHesApplicationInstallationHeartbeatRequest);
}

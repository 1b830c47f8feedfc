using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;

namespace Torrinix.Actors.HesApplications;

/// <summary>
/// All overloads funnel into the internal JSON constructor, which is the only public path to build
/// this record from JSON outside the assembly. The TryGet methods delegate to TryGetObject and
/// TryGetObjectArray but keep non-nullable return types. Treat their results as possibly absent
/// when the named property is missing.
/// </summary>
public static class HesApplicationInstallationHeartbeatResponseJsonSerializer
{

    /// <summary>
    /// Deserializes from JSON (containing a single element with the given name)
    /// </summary>
    /// <param name="element"></param>
    /// <returns></returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesApplicationInstallationHeartbeatResponse GetHesApplicationInstallationHeartbeatResponse(this JsonElement element) => new HesApplicationInstallationHeartbeatResponse(element);

    /// <summary>
    /// Deserializes from JSON (containing a single element with the given name)
    /// </summary>
    /// <param name="element"></param>
    /// <param name="propertyName">Specifies the name of the element to extract from the given parent element</param>
    /// <returns></returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesApplicationInstallationHeartbeatResponse GetHesApplicationInstallationHeartbeatResponse(this JsonElement element, string propertyName) => element.GetObject(propertyName, GetHesApplicationInstallationHeartbeatResponse);

    /// <summary>
    /// Deserializes from JSON (containing a single element with the given name)
    /// </summary>
    /// <param name="element"></param>
    /// <param name="propertyName">Specifies the name of the element to extract from the given parent element</param>
    /// <returns></returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesApplicationInstallationHeartbeatResponse TryGetHesApplicationInstallationHeartbeatResponse(this JsonElement element, string propertyName) => element.TryGetObject(propertyName, GetHesApplicationInstallationHeartbeatResponse);

    /// <summary>
    /// Deserializes from a JSON array (containing the appropriate objects)
    /// </summary>
    /// <param name="element">JSON Array of objects</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HesApplicationInstallationHeartbeatResponse> GetHesApplicationInstallationHeartbeatResponseArray(this JsonElement element) => element.GetObjectArray(GetHesApplicationInstallationHeartbeatResponse);

    /// <summary>
    /// Deserializes from a JSON array (containing the appropriate objects)
    /// </summary>
    /// <param name="element">JSON document, element of which should be an array </param>
    /// <param name="propertyName">Name of the array element (objects within array can have arbitrary names)</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HesApplicationInstallationHeartbeatResponse> GetHesApplicationInstallationHeartbeatResponseArray(this JsonElement element, string propertyName) => element.GetObjectArray(propertyName, GetHesApplicationInstallationHeartbeatResponse);

    /// <summary>
    /// Deserializes from a JSON array (containing the appropriate objects)
    /// </summary>
    /// <param name="element">JSON document, element of which should be an array </param>
    /// <param name="propertyName">Name of the array element (objects within array can have arbitrary names)</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HesApplicationInstallationHeartbeatResponse> TryGetHesApplicationInstallationHeartbeatResponseArray(this JsonElement element, string propertyName) => element.TryGetObjectArray(propertyName, GetHesApplicationInstallationHeartbeatResponse);

}

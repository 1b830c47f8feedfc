/*
 * Reads SelmelixStartPhaseRequest values from System.Text.Json elements, either from the element
 * itself or from a named property, as a single object or as a list. Every method ends in the
 * request's internal JsonElement constructor. Some call it directly; the others pass it as a
 * lambda to the shared Torrinix GetObject and GetObjectArray helpers or their Try forms.
 */
using Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;
using Torrinix.Text.Json;
using Microsoft.Graph.Models;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Net.Http;
using System.Runtime.CompilerServices;
using System.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix;

/// <summary>
/// JSON extension helpers for SelmelixStartPhaseRequest; each one builds the request through its
/// internal JsonElement constructor.
/// </summary>
public static class SelmelixStartPhaseRequestJsonSerializer
{
    /// <summary>
    /// Parses this element as the request object itself, with no property lookup.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixStartPhaseRequest? GetSelmelixStartPhaseRequest(this JsonElement element)
    => new(element);

    /// <summary>
    /// The lambdas here and below are static, so they capture no state from the calling method.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixStartPhaseRequest? GetSelmelixStartPhaseRequest(this JsonElement element, string propertyName)
    => element.GetObject(propertyName, static json => new SelmelixStartPhaseRequest(json));

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixStartPhaseRequest? TryGetSelmelixStartPhaseRequest(this JsonElement element, string propertyName)
    => element.TryGetObject(propertyName, static json => new SelmelixStartPhaseRequest(json));

    /// <summary>
    /// Takes no property name, so only the element it is called on is passed to GetObjectArray.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixStartPhaseRequest?>? GetSelmelixStartPhaseRequestArray(this JsonElement element)
    => element.GetObjectArray(static json => new SelmelixStartPhaseRequest(json));

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixStartPhaseRequest?>? GetSelmelixStartPhaseRequestArray(this JsonElement element, string propertyName)
    => element.GetObjectArray(propertyName, static json => new SelmelixStartPhaseRequest(json));

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixStartPhaseRequest?>? TryGetSelmelixStartPhaseRequestArray(this JsonElement element, string propertyName)
    => element.TryGetObjectArray(propertyName, static json => new SelmelixStartPhaseRequest(json));
}

/*
 * Gives JsonElement extension readers for the CommunicationState enum, each a one-line forward to
 * the generic helpers of Torrinix.Text.Json. They read through the GetEnum family, while the Error
 * readers nearby use the separate GetStringEnum family.
 */
#nullable enable

namespace Torrinix.Actors.Devices.Selmelix.Components;

using Torrinix;
using Torrinix.Text.Json;
using System.Text.Json;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

public static class CommunicationStateJsonSerializer
{
    /// <summary>
    /// Reads the element itself as the enum, for when the caller has already reached the value.
    /// </summary>
    [MethodImpl (MethodImplOptions.AggressiveInlining)]
    public static CommunicationState GetCommunicationState (this JsonElement element) => element.GetEnum<CommunicationState> ();

    [MethodImpl (MethodImplOptions.AggressiveInlining)]
    public static CommunicationState GetCommunicationState (this JsonElement element, string propertyName) => element.GetEnum<CommunicationState> (propertyName);

    /// <summary>
    /// Unlike GetCommunicationState, returns a nullable, which leaves room for a property with no
    /// value.
    /// </summary>
    [MethodImpl (MethodImplOptions.AggressiveInlining)]
    public static CommunicationState? TryGetCommunicationState (this JsonElement element, string propertyName) => element.TryGetEnum<CommunicationState> (propertyName);

    [MethodImpl (MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<CommunicationState> GetCommunicationStateArray (this JsonElement element) => element.GetEnumArray<CommunicationState> ();

    [MethodImpl (MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<CommunicationState> GetCommunicationStateArray (this JsonElement element, string propertyName) => element.GetEnumArray<CommunicationState> (propertyName);

    /// <summary>
    /// Its list return type is not nullable, so this Try form of the array reader cannot signal
    /// absence with null.
    /// </summary>
    [MethodImpl (MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<CommunicationState> TryGetCommunicationStateArray (this JsonElement element, string propertyName) => element.TryGetEnumArray<CommunicationState> (propertyName);

}

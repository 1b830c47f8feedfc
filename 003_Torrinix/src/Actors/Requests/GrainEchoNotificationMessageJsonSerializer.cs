/*
 * Exposes GrainEchoNotificationMessage deserialization from System.Text.Json elements as extension
 * methods. The element-only GetGrainEchoNotificationMessage calls that type's JsonElement
 * constructor, and every other method passes it as the factory delegate to the Torrinix.Text.Json
 * helpers for a named property, a nullable lookup, or an array.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;
using Torrinix.Graph;

namespace Torrinix.Actors.Requests;

public static class GrainEchoNotificationMessageJsonSerializer
{
    /// <summary>
    /// The only method here that constructs an instance directly, and the other five reuse it as
    /// their factory.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GrainEchoNotificationMessage GetGrainEchoNotificationMessage(this JsonElement element)
        => new GrainEchoNotificationMessage(element);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GrainEchoNotificationMessage GetGrainEchoNotificationMessage(this JsonElement element, string propertyName)
        => element.GetObject(propertyName, GetGrainEchoNotificationMessage);

    /// <summary>
    /// The nullable return type obliges callers to handle null, unlike the GetObject variant.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GrainEchoNotificationMessage? TryGetGrainEchoNotificationMessage(this JsonElement element, string propertyName)
        => element.TryGetObject(propertyName, GetGrainEchoNotificationMessage);

    /// <summary>
    /// Without a property name, the element itself is given to GetObjectArray as the array.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GrainEchoNotificationMessage> GetGrainEchoNotificationMessageArray(this JsonElement element)
        => element.GetObjectArray(GetGrainEchoNotificationMessage);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GrainEchoNotificationMessage> GetGrainEchoNotificationMessageArray(this JsonElement element, string propertyName)
        => element.GetObjectArray(propertyName, GetGrainEchoNotificationMessage);

    /// <summary>
    /// This is the nullable counterpart of the named-array overload, so callers must check the
    /// list.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GrainEchoNotificationMessage>? TryGetGrainEchoNotificationMessageArray(this JsonElement element, string propertyName)
        => element.TryGetObjectArray(propertyName, GetGrainEchoNotificationMessage);
}

/*
 * Extension methods that turn JSON elements into AssociateAssetResponse records, either one at a
 * time or as read-only lists. Each method passes GetAssociateAssetResponse(JsonElement) to a
 * shared helper. That method calls the record's internal JSON constructor, so every path reads
 * fields the same way.
 */
using System.Collections.Generic;
using System.Text.Json;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;
using Torrinix.Text.Json;

using AssociateAssetResponse = Torrinix.Actors.CustomerService.AssociateAssetResponse;

namespace Torrinix.Actors.CustomerService;

public static class AssociateAssetResponseJsonSerializer
{
    /// <summary>
    /// This is the per-object reader reused by every other method here. It reads the fields
    /// straight from the given element.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AssociateAssetResponse GetAssociateAssetResponse(this JsonElement element)
        => new AssociateAssetResponse(element);

    /// <summary>
    /// Lets GetObject pick out propertyName and run the per-object reader on its value.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AssociateAssetResponse GetAssociateAssetResponse(this JsonElement element, string propertyName)
        => element.GetObject(propertyName, GetAssociateAssetResponse);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AssociateAssetResponse TryGetAssociateAssetResponse(this JsonElement element, string propertyName)
        => element.TryGetObject(propertyName, GetAssociateAssetResponse);

    /// <summary>
    /// Unlike the overloads below, this one takes no property name and gives GetObjectArray the
    /// element itself.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AssociateAssetResponse> GetAssociateAssetResponseArray(this JsonElement element)
        => element.GetObjectArray(GetAssociateAssetResponse);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AssociateAssetResponse> GetAssociateAssetResponseArray(this JsonElement element, string propertyName)
        => element.GetObjectArray(propertyName, GetAssociateAssetResponse);

    /// <summary>
    /// Try form of the named-list reader. It uses the same per-item reader.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AssociateAssetResponse> TryGetAssociateAssetResponseArray(this JsonElement element, string propertyName)
        => element.TryGetObjectArray(propertyName, GetAssociateAssetResponse);
}

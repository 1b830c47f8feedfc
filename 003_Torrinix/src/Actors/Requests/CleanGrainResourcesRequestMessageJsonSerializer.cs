/*
 * Extension methods that read CleanGrainResourcesRequestMessage values out of a JsonElement. The
 * single-element Get is the only method that builds a message, through the record's internal JSON
 * constructor. Every other overload passes that method as a delegate to a Torrinix.Text.Json
 * helper. That helper finds the named property or walks the array, so a change to parsing needs to
 * be made in one place only.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

using System.Text.Json;

using Torrinix.Text.Json;

namespace Torrinix.Actors.Requests;

public static class CleanGrainResourcesRequestMessageJsonSerializer
{
    #region Get

    [MethodImpl (MethodImplOptions.AggressiveInlining)]
    public static CleanGrainResourcesRequestMessage GetCleanGrainResourcesRequestMessage (this JsonElement element)
    {
        return new CleanGrainResourcesRequestMessage (element);
    }

    /// <summary>
    /// The element is the parent object, and propertyName picks the child that is converted. What
    /// happens when the child is absent depends on GetObject.
    /// </summary>
    [MethodImpl (MethodImplOptions.AggressiveInlining)]
    public static CleanGrainResourcesRequestMessage GetCleanGrainResourcesRequestMessage (this JsonElement element, string propertyName)
    {
        return element.GetObject (propertyName, GetCleanGrainResourcesRequestMessage);
    }

    /// <summary>
    /// The same as the named Get, but through TryGetObject. The outcome for a missing property is
    /// defined by that helper, not here.
    /// </summary>
    [MethodImpl (MethodImplOptions.AggressiveInlining)]
    public static CleanGrainResourcesRequestMessage TryGetCleanGrainResourcesRequestMessage (this JsonElement element, string propertyName)
    {
        return element.TryGetObject (propertyName, GetCleanGrainResourcesRequestMessage);
    }

    /// <summary>
    /// The element itself must be the array. Each item is converted by the single-element Get.
    /// </summary>
    [MethodImpl (MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<CleanGrainResourcesRequestMessage> GetCleanGrainResourcesRequestMessageArray (this JsonElement element)
    {
        return element.GetObjectArray (GetCleanGrainResourcesRequestMessage);
    }

    /// <summary>
    /// The array sits under the named property of this element rather than being the element
    /// itself.
    /// </summary>
    [MethodImpl (MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<CleanGrainResourcesRequestMessage> GetCleanGrainResourcesRequestMessageArray (this JsonElement element, string propertyName)
    {
        return element.GetObjectArray (propertyName, GetCleanGrainResourcesRequestMessage);
    }

    [MethodImpl (MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<CleanGrainResourcesRequestMessage> TryGetCleanGrainResourcesRequestMessageArray (this JsonElement element, string propertyName)
    {
        return element.TryGetObjectArray (propertyName, GetCleanGrainResourcesRequestMessage);
    }

    #endregion
}

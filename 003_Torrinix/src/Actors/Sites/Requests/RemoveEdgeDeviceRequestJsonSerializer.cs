/*
 * Extension methods on JsonElement that turn JSON into RemoveEdgeDeviceRequest records. The
 * single-argument overload calls the record's JsonElement constructor directly. Every other
 * overload passes that overload as the per-object reader to GetObject, TryGetObject,
 * GetObjectArray or TryGetObjectArray from JsonElementExtensions.
 */
#nullable enable

using Torrinix.Graph;
using Torrinix.Messaging;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using static Torrinix.Text.Json.JsonElementExtensions;
using static System.Text.Json.JsonElement;
using static System.Xml.Serialization.AsyncXmlElementExtensions;
using static System.Xml.Serialization.XmlElementExtensions;
namespace Torrinix.Actors.Sites.Requests
{
    /// <summary>
    /// Json Serializer
    /// </summary>
    public static class RemoveEdgeDeviceRequestJsonSerializer
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static RemoveEdgeDeviceRequest GetRemoveEdgeDeviceRequest(this JsonElement element)
        {
            // All parsing happens in the record's constructor, so which JSON properties are read
            // is decided there, not here.
            return new RemoveEdgeDeviceRequest(element);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static RemoveEdgeDeviceRequest GetRemoveEdgeDeviceRequest(this JsonElement element, string propertyName)
        {
            // The method group resolves to the one-parameter overload above, so nested objects are
            // parsed by the same path as top-level ones.
            return element.GetObject(propertyName, GetRemoveEdgeDeviceRequest);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static RemoveEdgeDeviceRequest TryGetRemoveEdgeDeviceRequest(this JsonElement element, string propertyName)
        {
            // Differs from the Get overload only in calling TryGetObject instead of GetObject;
            // what happens on a missing or null property is decided by that helper.
            return element.TryGetObject(propertyName, GetRemoveEdgeDeviceRequest);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<RemoveEdgeDeviceRequest> GetRemoveEdgeDeviceRequestArray(this JsonElement element)
        {
            // With no property name, the element itself is handed to GetObjectArray, so the caller
            // must pass the array-level element.
            return element.GetObjectArray(GetRemoveEdgeDeviceRequest);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<RemoveEdgeDeviceRequest> GetRemoveEdgeDeviceRequestArray(this JsonElement element, string propertyName)
        {
            return element.GetObjectArray(propertyName, GetRemoveEdgeDeviceRequest);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<RemoveEdgeDeviceRequest> TryGetRemoveEdgeDeviceRequestArray(this JsonElement element, string propertyName)
        {
            // The Try counterpart of the array overload above; only the helper called differs.
            return element.TryGetObjectArray(propertyName, GetRemoveEdgeDeviceRequest);
        }
    }
}

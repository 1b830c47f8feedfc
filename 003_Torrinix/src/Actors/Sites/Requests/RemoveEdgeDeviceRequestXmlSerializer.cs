/*
 * Extension methods on XmlElement that build RemoveEdgeDeviceRequest records from XML. Each method
 * fills in its optional arguments first. The prefix falls back to "ns". When no namespace manager
 * is given, one comes from the element's DefaultNamespaceManager, binding "ns" to
 * "urn:ieee:std:2030.5:ns". The first overload calls the record's XML constructor on the element
 * itself. The others hand that overload, the resolved prefix and the manager to the generic
 * Get/TryGet object and array helpers.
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
    /// Xml Serializer
    /// </summary>
    public static class RemoveEdgeDeviceRequestXmlSerializer
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static RemoveEdgeDeviceRequest GetRemoveEdgeDeviceRequestFromElement(this XmlElement xmlElement,
            string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            // The two fallbacks are resolved separately, so a caller may pass only a prefix, only
            // a manager, or both; whichever is null is replaced by "ns" or a manager from
            // DefaultNamespaceManager.
            return new RemoveEdgeDeviceRequest(xmlElement,
                defaultPrefix ?? "ns",
                nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static RemoveEdgeDeviceRequest GetRemoveEdgeDeviceRequestFromElement(this XmlElement xmlElement, string propertyName,
            string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            // The reader passed here is the method group for the overload without propertyName.
            // The helper is given the resolved prefix and manager alongside it, so the child named
            // propertyName is read with the same namespace settings as its parent.
            return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns",
                nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetRemoveEdgeDeviceRequestFromElement);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static RemoveEdgeDeviceRequest TryGetRemoveEdgeDeviceRequestFromElement(this XmlElement xmlElement,
            string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            // Same as the Get overload above except that TryGetObjectFromElement is called; how an
            // absent child is treated is up to that helper.
            return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns",
                nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetRemoveEdgeDeviceRequestFromElement);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<RemoveEdgeDeviceRequest> GetRemoveEdgeDeviceRequestArrayFromElement(this XmlElement xmlElement,
            string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            // DefaultNamespaceManager is called on every invocation where nsmgr is null, so
            // callers reading many elements can pass one manager in to avoid repeating that work.
            return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns",
                nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetRemoveEdgeDeviceRequestFromElement);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<RemoveEdgeDeviceRequest> TryGetRemoveEdgeDeviceRequestArrayFromElement(this XmlElement xmlElement,
            string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            // The Try counterpart of the array overload above, calling
            // TryGetObjectArrayFromElement with the same reader and defaults.
            return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns",
                nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetRemoveEdgeDeviceRequestFromElement);
        }
    }
}

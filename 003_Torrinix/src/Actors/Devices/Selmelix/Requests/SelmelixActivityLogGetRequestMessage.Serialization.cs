/*
 * Provides extension methods that read activity log get request messages from JSON and XML. Every
 * reader ends in a constructor call that takes either a JsonElement or an XmlElement with a prefix
 * and namespace manager. The property and array overloads reach that constructor through shared
 * helpers. The XML readers default to the prefix "ns" mapped to urn:ieee:std:2030.5:ns when the
 * caller passes null for either setting.
 */
using Torrinix.Messaging;
using Torrinix.Text.Json;
using System.Xml;
using System.Xml.Serialization;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Runtime.CompilerServices;
using System.Collections.Generic;

namespace Torrinix.Actors.Devices.Selmelix.Requests
{
    /// <summary>
    /// All overloads below rely on the single-argument method, which is passed to the shared
    /// helpers as the converter.
    /// </summary>
    public static class SelmelixActivityLogGetRequestMessageJsonSerializer
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixActivityLogGetRequestMessage GetSelmelixActivityLogGetRequestMessage(this JsonElement element)
        {
            // Builds the message from the element itself, with no property lookup.
            return new SelmelixActivityLogGetRequestMessage(element);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixActivityLogGetRequestMessage GetSelmelixActivityLogGetRequestMessage(this JsonElement element, string propertyName)
        {
            // Reads the object stored under propertyName and converts it with the overload above.
            return element.GetObject<SelmelixActivityLogGetRequestMessage>(propertyName, GetSelmelixActivityLogGetRequestMessage);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixActivityLogGetRequestMessage? TryGetSelmelixActivityLogGetRequestMessage(this JsonElement element, string propertyName)
        {
            // The nullable return type lets an absent property come back as null instead of a
            // message.
            return element.TryGetObject<SelmelixActivityLogGetRequestMessage>(propertyName, GetSelmelixActivityLogGetRequestMessage);
        }
        
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixActivityLogGetRequestMessage> GetSelmelixActivityLogGetRequestMessageArray(this JsonElement element)
        {
            // The element must itself be the array, and each item is converted individually.
            return element.GetObjectArray<SelmelixActivityLogGetRequestMessage>(GetSelmelixActivityLogGetRequestMessage);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixActivityLogGetRequestMessage> GetSelmelixActivityLogGetRequestMessageArray(this JsonElement element, string propertyName)
        {
            // The array is read from propertyName instead of from the element itself.
            return element.GetObjectArray<SelmelixActivityLogGetRequestMessage>(propertyName, GetSelmelixActivityLogGetRequestMessage);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixActivityLogGetRequestMessage>? TryGetSelmelixActivityLogGetRequestMessageArray(this JsonElement element, string propertyName)
        {
            // Nullable variant of the property-based array read.
            return element.TryGetObjectArray<SelmelixActivityLogGetRequestMessage>(propertyName, GetSelmelixActivityLogGetRequestMessage);
        }

    }

    /// <summary>
    /// Mirrors the JSON class for XmlElement input and adds defaulting of the namespace prefix and
    /// manager.
    /// </summary>
    public static class SelmelixActivityLogGetRequestMessageXmlSerializer
    {

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixActivityLogGetRequestMessage GetSelmelixActivityLogGetRequestMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            // Null arguments fall back to "ns" and to a manager that maps "ns" to the 2030.5
            // namespace. Example: with no optional arguments, both defaults apply. A manager the
            // caller supplies is passed through unchanged.
            return new SelmelixActivityLogGetRequestMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixActivityLogGetRequestMessage GetSelmelixActivityLogGetRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            // The defaults are resolved before the helper is called, so the converter always
            // receives a prefix and a manager that are not null.
            return xmlElement.GetObjectFromElement<SelmelixActivityLogGetRequestMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixActivityLogGetRequestMessageFromElement);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixActivityLogGetRequestMessage? TryGetSelmelixActivityLogGetRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            // Same as above, but the nullable return type lets an absent element come back as
            // null.
            return xmlElement.TryGetObjectFromElement<SelmelixActivityLogGetRequestMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixActivityLogGetRequestMessageFromElement);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixActivityLogGetRequestMessage> GetSelmelixActivityLogGetRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            // Converts each item of the list found under propertyName with the single-element
            // overload.
            return xmlElement.GetObjectArrayFromElement<SelmelixActivityLogGetRequestMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixActivityLogGetRequestMessageFromElement);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixActivityLogGetRequestMessage>? TryGetSelmelixActivityLogGetRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            // Nullable variant of the array read, so a missing list can come back as null.
            return xmlElement.TryGetObjectArrayFromElement<SelmelixActivityLogGetRequestMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixActivityLogGetRequestMessageFromElement);
        }

    }
}

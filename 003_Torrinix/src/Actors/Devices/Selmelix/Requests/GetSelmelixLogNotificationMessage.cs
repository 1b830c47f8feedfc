/*
 * Extension methods that build SelmelixGetLogNotificationMessage instances from parsed JSON or
 * XML. Only the single-element overloads construct a message, and they do it by calling the
 * message's own constructor. The named-property and array overloads pass that single-element
 * reader as a method group to the shared GetObject, TryGetObject, GetObjectArray and
 * TryGetObjectArray helpers, or to their XML FromElement counterparts. Finding the property or the
 * array items therefore happens in those helpers. When the caller gives no prefix or namespace
 * manager, the XML readers use the prefix "ns" bound to the urn:ieee:std:2030.5:ns namespace.
 */
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Messaging;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Requests
{
    /// <summary>
    /// JSON readers for SelmelixGetLogNotificationMessage, shaped like the other message serializers
    /// so callers can read one object, a named property or an array the same way.
    /// </summary>
    public static class SelmelixGetLogNotificationMessageJsonSerializer
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixGetLogNotificationMessage GetSelmelixGetLogNotificationMessage(this JsonElement element)
        {
            return new SelmelixGetLogNotificationMessage(element);
        }

        /// <summary>
        /// Looks up propertyName on element and passes the value it finds to the single-element
        /// overload above.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixGetLogNotificationMessage GetSelmelixGetLogNotificationMessage(this JsonElement element, string propertyName)
        {
            return element.GetObject(propertyName, GetSelmelixGetLogNotificationMessage);
        }

        /// <summary>
        /// Same as the named overload but goes through TryGetObject, so that helper decides what
        /// happens when the property is absent.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixGetLogNotificationMessage TryGetSelmelixGetLogNotificationMessage(this JsonElement element, string propertyName)
        {
            return element.TryGetObject(propertyName, GetSelmelixGetLogNotificationMessage);
        }

        /// <summary>
        /// Treats element itself as the array and reads each item with the single-element reader.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixGetLogNotificationMessage> GetSelmelixGetLogNotificationMessageArray(this JsonElement element)
        {
            return element.GetObjectArray(GetSelmelixGetLogNotificationMessage);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixGetLogNotificationMessage> GetSelmelixGetLogNotificationMessageArray(this JsonElement element, string propertyName)
        {
            return element.GetObjectArray(propertyName, GetSelmelixGetLogNotificationMessage);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixGetLogNotificationMessage> TryGetSelmelixGetLogNotificationMessageArray(this JsonElement element, string propertyName)
        {
            return element.TryGetObjectArray(propertyName, GetSelmelixGetLogNotificationMessage);
        }
    }

    /// <summary>
    /// XML counterparts of the JSON readers; every method resolves a null defaultPrefix and a null
    /// nsmgr the same way before doing any work.
    /// </summary>
    public static class SelmelixGetLogNotificationMessageXmlSerializer
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixGetLogNotificationMessage GetSelmelixGetLogNotificationMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            // The fallback manager is built for the same "ns" prefix as the fallback prefix; a
            // caller who passes only one of the two must keep the prefix and manager consistent.
            return new SelmelixGetLogNotificationMessage(xmlElement, defaultPrefix ?? @"ns", nsmgr ?? xmlElement.DefaultNamespaceManager(@"ns", @"urn:ieee:std:2030.5:ns"));
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixGetLogNotificationMessage GetSelmelixGetLogNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            // Resolves the defaults once and hands them to GetObjectFromElement with the
            // element-only overload, so the child found under propertyName is read with that same
            // prefix and manager.
            return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? @"ns", nsmgr ?? xmlElement.DefaultNamespaceManager(@"ns", @"urn:ieee:std:2030.5:ns"), GetSelmelixGetLogNotificationMessageFromElement);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixGetLogNotificationMessage? TryGetSelmelixGetLogNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? @"ns", nsmgr ?? xmlElement.DefaultNamespaceManager(@"ns", @"urn:ieee:std:2030.5:ns"), GetSelmelixGetLogNotificationMessageFromElement);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixGetLogNotificationMessage> GetSelmelixGetLogNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? @"ns", nsmgr ?? xmlElement.DefaultNamespaceManager(@"ns", @"urn:ieee:std:2030.5:ns"), GetSelmelixGetLogNotificationMessageFromElement);
        }

        /// <summary>
        /// Array form through TryGetObjectArrayFromElement; its result is declared nullable, so
        /// callers must handle null.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixGetLogNotificationMessage>? TryGetSelmelixGetLogNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? @"ns", nsmgr ?? xmlElement.DefaultNamespaceManager(@"ns", @"urn:ieee:std:2030.5:ns"), GetSelmelixGetLogNotificationMessageFromElement);
        }
    }
}

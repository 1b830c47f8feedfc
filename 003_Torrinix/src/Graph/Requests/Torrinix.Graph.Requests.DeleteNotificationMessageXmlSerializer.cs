/*
 * Extension methods that read DeleteNotificationMessage objects from XmlElement nodes. Each method
 * first resolves its optional arguments: the prefix falls back to "ns", and the namespace manager
 * falls back to one built by DefaultNamespaceManager that binds "ns" to the fixed namespace used
 * throughout. The single-element overload passes these resolved values to the message constructor.
 * The property and array variants pass them, with that overload as the factory, to the shared XML
 * helpers.
 */
using System.Xml;
using Torrinix;
using Torrinix.Graph;
using Torrinix.Graph.Requests;
using Torrinix.Messaging;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

#nullable enable

namespace Torrinix.Graph.Requests
{
    public static class DeleteNotificationMessageXmlSerializer
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static DeleteNotificationMessage GetDeleteNotificationMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            // When no nsmgr is supplied, a new manager is built from xmlElement on each call, and
            // it binds only "ns". A caller that passes a different defaultPrefix should therefore
            // also pass a manager that binds that prefix. Callers reading many elements can also
            // build one manager and reuse it.
            return new DeleteNotificationMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static DeleteNotificationMessage GetDeleteNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            // The resolved prefix and manager are forwarded, so the helper and the factory it
            // calls never see the null defaults.
            return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetDeleteNotificationMessageFromElement);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static DeleteNotificationMessage? TryGetDeleteNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            // This uses the same defaulting as the non-Try overload. Only the nullable return
            // differs.
            return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetDeleteNotificationMessageFromElement);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<DeleteNotificationMessage> GetDeleteNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            // Every list entry is built with the same resolved prefix and manager, so the
            // defaulting happens once per call, not once per item.
            return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetDeleteNotificationMessageFromElement);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<DeleteNotificationMessage>? TryGetDeleteNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            // This is the nullable list counterpart of the method above, with identical argument
            // defaulting.
            return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetDeleteNotificationMessageFromElement);
        }
    }
}

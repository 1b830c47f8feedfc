/*
 * Extension methods that build AddDeviceCertificateNotificationMessage values from XmlElement
 * nodes, either singly, from a named child, or as lists. Each method first settles two values. The
 * prefix falls back to "ns", and the namespace manager falls back to one that
 * DefaultNamespaceManager builds from the element for the prefix "ns" and the
 * urn:ieee:std:2030.5:ns namespace. The element-only method passes both values to the message
 * constructor. The other methods pass them, with this class's converter, to the shared
 * GetObjectFromElement, TryGetObjectFromElement, GetObjectArrayFromElement and
 * TryGetObjectArrayFromElement helpers.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;
using Torrinix;
using Torrinix.Graph;
using Torrinix.Actors.Applications.TorrinixApplications;

namespace Torrinix.Actors.Applications.TorrinixApplications.Requests
{
    public static class AddDeviceCertificateNotificationMessageXmlSerializer
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static AddDeviceCertificateNotificationMessage GetAddDeviceCertificateNotificationMessageFromElement(this XmlElement xmlElement, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
        {
			// The ?? checks treat an explicit null the same as an omitted argument. A new manager
			// is built on every call that lacks one, so a caller reading many elements can build
			// it once and pass it in.
			return new AddDeviceCertificateNotificationMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static AddDeviceCertificateNotificationMessage GetAddDeviceCertificateNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
        {
			// The resolved prefix and manager go to GetObjectFromElement together with the
			// converter, so a manager supplied by the caller is the one handed on.
			return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddDeviceCertificateNotificationMessageFromElement);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static AddDeviceCertificateNotificationMessage TryGetAddDeviceCertificateNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
        {
			return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddDeviceCertificateNotificationMessageFromElement);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<AddDeviceCertificateNotificationMessage> GetAddDeviceCertificateNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
        {
			// Both list methods resolve the prefix and manager with the same expression as the
			// single-object methods, so changing the default namespace means editing every one of
			// these lines.
			return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddDeviceCertificateNotificationMessageFromElement);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<AddDeviceCertificateNotificationMessage> TryGetAddDeviceCertificateNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
        {
			return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddDeviceCertificateNotificationMessageFromElement);
        }
    }
}

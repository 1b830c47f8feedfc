/*
 * Provides XmlElement extension readers for AddToRoleNotificationMessage that default the prefix
 * to "ns" and the namespace manager to one built for "ns" and the 2030.5 namespace. The
 * element-only reader calls the internal XML constructor. The named-child and array readers pass
 * that reader to shared helpers along with the resolved prefix and manager.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Actors;
namespace Torrinix.Actors.Groups.Requests
{
	public static class AddToRoleNotificationMessageXmlSerializer
	{
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static AddToRoleNotificationMessage GetAddToRoleNotificationMessageFromElement(this XmlElement xmlElement, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
		{
			// The right side of ?? runs only when nsmgr is null, so a caller that reuses one
			// manager avoids building a new one on every call. The default manager is built for
			// "ns", so a caller using another prefix should also pass a manager that binds it.
			return new AddToRoleNotificationMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static AddToRoleNotificationMessage GetAddToRoleNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
		{
			// The method group resolves to the three-parameter overload above, which receives the
			// already-resolved prefix and manager for each matched child.
			return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddToRoleNotificationMessageFromElement);
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static AddToRoleNotificationMessage TryGetAddToRoleNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
		{
			return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddToRoleNotificationMessageFromElement);
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<AddToRoleNotificationMessage> GetAddToRoleNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
		{
			return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddToRoleNotificationMessageFromElement);
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<AddToRoleNotificationMessage> TryGetAddToRoleNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
		{
			return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddToRoleNotificationMessageFromElement);
		}
	}
}

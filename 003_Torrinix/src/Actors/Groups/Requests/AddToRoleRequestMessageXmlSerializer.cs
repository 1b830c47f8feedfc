/*
 * Provides XmlElement extension readers for AddToRoleRequestMessage that default the prefix to
 * "ns" and the namespace manager to one built for "ns" and the 2030.5 namespace. The element-only
 * reader builds the message directly. The child and array readers pass it to shared helpers with
 * the resolved prefix and manager.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Actors;
namespace Torrinix.Actors.Groups.Requests
{
	public static class AddToRoleRequestMessageXmlSerializer
	{
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static AddToRoleRequestMessage GetAddToRoleRequestMessageFromElement(this XmlElement xmlElement, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
		{
			// The default manager is created only when nsmgr is null, and it is built for "ns", so
			// a caller supplying a different prefix should supply a matching manager too.
			return new AddToRoleRequestMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static AddToRoleRequestMessage GetAddToRoleRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
		{
			// The method group resolves to the three-parameter overload above, which is applied to
			// the matched child element.
			return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddToRoleRequestMessageFromElement);
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static AddToRoleRequestMessage TryGetAddToRoleRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
		{
			return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddToRoleRequestMessageFromElement);
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<AddToRoleRequestMessage> GetAddToRoleRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
		{
			return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddToRoleRequestMessageFromElement);
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<AddToRoleRequestMessage> TryGetAddToRoleRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
		{
			return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddToRoleRequestMessageFromElement);
		}
	}
}

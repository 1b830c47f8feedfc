using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix.Requests
{
#nullable enable

	/// <summary>
	/// Extensions for SuspendHesAppInstallationNotificationMessage
	/// </summary>
	public static class SuspendHesAppInstallationNotificationMessageXmlSerializer
	{
		/// <summary>
		/// Reads an XmlElement and creates an object of type SuspendHesAppInstallationNotificationMessage
		/// </summary>
		/// <param name="xmlElement">The XmlElement containing the xml to be read.</param>
		/// <param name="defaultPrefix">The default namespace prefix to use when the prefix is null or empty.</param>
		/// <param name="nsmgr">The XmlNamespaceManager containing the namespace prefixes and URIs to use when reading
		/// qualified names in XML.</param>
		/// <returns>The object of type SuspendHesAppInstallationNotificationMessage contained within the xmlElement.</returns>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static SuspendHesAppInstallationNotificationMessage GetSuspendHesAppInstallationNotificationMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
		{
			// Defaults bind "ns" to the IEEE 2030.5 namespace; the constructor reads the nested
			// "request" child with an empty prefix but this same manager.
			return new SuspendHesAppInstallationNotificationMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
		}

		/// <summary>
		/// Reads an XmlElement's child element named by the specified propertyName and creates an object of type SuspendHesAppInstallationNotificationMessage.
		/// </summary>
		/// <param name="xmlElement">The XmlElement whose child element contains the xml to be read.</param>
		/// <param name="propertyName">The name of the child XmlElement whose element contains the xml of the object being read.</param>
		/// <param name="defaultPrefix">The default namespace prefix to use when the prefix is null or empty.</param>
		/// <param name="nsmgr">The XmlNamespaceManager containing the namespace prefixes and URIs to use when reading
		/// qualified names in XML.</param>
		/// <returns>The object of type SuspendHesAppInstallationNotificationMessage contained within the xmlElement.</returns>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static SuspendHesAppInstallationNotificationMessage GetSuspendHesAppInstallationNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
		{
			// Uses the same prefix and manager defaults as the direct reader, so a notification
			// nested under a child element parses the same way.
			return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSuspendHesAppInstallationNotificationMessageFromElement);
		}

		/// <summary>
		/// Attempts to read an XmlElement's child element named by the specified propertyName and, if found, creates an object of type SuspendHesAppInstallationNotificationMessage.
		/// </summary>
		/// <param name="xmlElement">The XmlElement whose child element contains the xml to be read.</param>
		/// <param name="propertyName">The name of the child XmlElement whose element contains the xml of the object being read.</param>
		/// <param name="defaultPrefix">The default namespace prefix to use when the prefix is null or empty.</param>
		/// <param name="nsmgr">The XmlNamespaceManager containing the namespace prefixes and URIs to use when reading
		/// qualified names in XML.</param>
		/// <returns>The object of type SuspendHesAppInstallationNotificationMessage contained within the xmlElement.</returns>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static SuspendHesAppInstallationNotificationMessage? TryGetSuspendHesAppInstallationNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
		{
			// Null is returned when the child element is absent; defaults match the non-Try
			// overload.
			return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSuspendHesAppInstallationNotificationMessageFromElement);
		}

		/// <summary>
		/// Reads an XmlElement's child element named by the specified propertyName and, if found, creates an array of type SuspendHesAppInstallationNotificationMessage.
		/// </summary>
		/// <param name="xmlElement">The XmlElement whose child element contains the array items to be read.</param>
		/// <param name="propertyName">The name of the child XmlElement whose element contains the xml of the object being read.</param>
		/// <param name="defaultPrefix">The default namespace prefix to use when the prefix is null or empty.</param>
		/// <param name="nsmgr">The XmlNamespaceManager containing the namespace prefixes and URIs to use when reading
		/// qualified names in XML.</param>
		/// <returns>A collection of type SuspendHesAppInstallationNotificationMessage contained within the xmlElement.</returns>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static System.Collections.Generic.IReadOnlyList<SuspendHesAppInstallationNotificationMessage> GetSuspendHesAppInstallationNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
		{
			// All items are read with one shared namespace manager, so items using other prefixes
			// must be resolvable through it.
			return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSuspendHesAppInstallationNotificationMessageFromElement);
		}

		/// <summary>
		/// Attempts to read an XmlElement's child element named by the specified propertyName and, if found, creates an array of type SuspendHesAppInstallationNotificationMessage.
		/// </summary>
		/// <param name="xmlElement">The XmlElement whose child element contains the array items to be read.</param>
		/// <param name="propertyName">The name of the child XmlElement whose element contains the xml of the object being read.</param>
		/// <param name="defaultPrefix">The default namespace prefix to use when the prefix is null or empty.</param>
		/// <param name="nsmgr">The XmlNamespaceManager containing the namespace prefixes and URIs to use when reading
		/// qualified names in XML.</param>
		/// <returns>A collection of type SuspendHesAppInstallationNotificationMessage contained within the xmlElement.</returns>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static System.Collections.Generic.IReadOnlyList<SuspendHesAppInstallationNotificationMessage>? TryGetSuspendHesAppInstallationNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
		{
			// Nullable list: absence of the child element gives null rather than an empty
			// collection.
			return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSuspendHesAppInstallationNotificationMessageFromElement);
		}
	}
#nullable restore
}

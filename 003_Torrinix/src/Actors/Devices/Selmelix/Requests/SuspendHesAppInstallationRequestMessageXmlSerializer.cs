using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix.Requests
{
#nullable enable

	/// <summary>
	/// Extensions for SuspendHesAppInstallationRequestMessage
	/// </summary>
	public static class SuspendHesAppInstallationRequestMessageXmlSerializer
	{
		/// <summary>
		/// Reads an XmlElement and creates an object of type SuspendHesAppInstallationRequestMessage
		/// </summary>
		/// <param name="xmlElement">The XmlElement containing the xml to be read.</param>
		/// <param name="defaultPrefix">The default namespace prefix to use when the prefix is null or empty.</param>
		/// <param name="nsmgr">The XmlNamespaceManager containing the namespace prefixes and URIs to use when reading
		/// qualified names in XML.</param>
		/// <returns>The object of type SuspendHesAppInstallationRequestMessage contained within the xmlElement.</returns>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static SuspendHesAppInstallationRequestMessage GetSuspendHesAppInstallationRequestMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
		{
			// With no prefix or manager given, names are read under the "ns" prefix bound to the
			// IEEE 2030.5 namespace; a caller-supplied manager must bind whatever prefix it
			// passes.
			return new SuspendHesAppInstallationRequestMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
		}

		/// <summary>
		/// Reads an XmlElement's child element named by the specified propertyName and creates an object of type SuspendHesAppInstallationRequestMessage.
		/// </summary>
		/// <param name="xmlElement">The XmlElement whose child element contains the xml to be read.</param>
		/// <param name="propertyName">The name of the child XmlElement whose element contains the xml of the object being read.</param>
		/// <param name="defaultPrefix">The default namespace prefix to use when the prefix is null or empty.</param>
		/// <param name="nsmgr">The XmlNamespaceManager containing the namespace prefixes and URIs to use when reading
		/// qualified names in XML.</param>
		/// <returns>The object of type SuspendHesAppInstallationRequestMessage contained within the xmlElement.</returns>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static SuspendHesAppInstallationRequestMessage GetSuspendHesAppInstallationRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
		{
			// The same defaulting as the single-element reader applies here, so the child element
			// is looked up under the IEEE 2030.5 namespace unless the caller overrides it.
			return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSuspendHesAppInstallationRequestMessageFromElement);
		}

		/// <summary>
		/// Attempts to read an XmlElement's child element named by the specified propertyName and, if found, creates an object of type SuspendHesAppInstallationRequestMessage.
		/// </summary>
		/// <param name="xmlElement">The XmlElement whose child element contains the xml to be read.</param>
		/// <param name="propertyName">The name of the child XmlElement whose element contains the xml of the object being read.</param>
		/// <param name="defaultPrefix">The default namespace prefix to use when the prefix is null or empty.</param>
		/// <param name="nsmgr">The XmlNamespaceManager containing the namespace prefixes and URIs to use when reading
		/// qualified names in XML.</param>
		/// <returns>The object of type SuspendHesAppInstallationRequestMessage contained within the xmlElement.</returns>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static SuspendHesAppInstallationRequestMessage? TryGetSuspendHesAppInstallationRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
		{
			// Returns null when the child element is not found; the defaults for prefix and
			// manager match the non-Try overload so both read identically.
			return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSuspendHesAppInstallationRequestMessageFromElement);
		}

		/// <summary>
		/// Reads an XmlElement's child element named by the specified propertyName and, if found, creates an array of type SuspendHesAppInstallationRequestMessage.
		/// </summary>
		/// <param name="xmlElement">The XmlElement whose child element contains the array items to be read.</param>
		/// <param name="propertyName">The name of the child XmlElement whose element contains the xml of the object being read.</param>
		/// <param name="defaultPrefix">The default namespace prefix to use when the prefix is null or empty.</param>
		/// <param name="nsmgr">The XmlNamespaceManager containing the namespace prefixes and URIs to use when reading
		/// qualified names in XML.</param>
		/// <returns>A collection of type SuspendHesAppInstallationRequestMessage contained within the xmlElement.</returns>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static System.Collections.Generic.IReadOnlyList<SuspendHesAppInstallationRequestMessage> GetSuspendHesAppInstallationRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
		{
			// Every item under the named child is read with the single-element reader and the same
			// prefix and manager, so all items share one namespace context.
			return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSuspendHesAppInstallationRequestMessageFromElement);
		}

		/// <summary>
		/// Attempts to read an XmlElement's child element named by the specified propertyName and, if found, creates an array of type SuspendHesAppInstallationRequestMessage.
		/// </summary>
		/// <param name="xmlElement">The XmlElement whose child element contains the array items to be read.</param>
		/// <param name="propertyName">The name of the child XmlElement whose element contains the xml of the object being read.</param>
		/// <param name="defaultPrefix">The default namespace prefix to use when the prefix is null or empty.</param>
		/// <param name="nsmgr">The XmlNamespaceManager containing the namespace prefixes and URIs to use when reading
		/// qualified names in XML.</param>
		/// <returns>A collection of type SuspendHesAppInstallationRequestMessage contained within the xmlElement.</returns>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static System.Collections.Generic.IReadOnlyList<SuspendHesAppInstallationRequestMessage>? TryGetSuspendHesAppInstallationRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
		{
			// Null signals a missing child element; an empty list and null are distinct results
			// for callers.
			return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSuspendHesAppInstallationRequestMessageFromElement);
		}
	}
#nullable restore
}

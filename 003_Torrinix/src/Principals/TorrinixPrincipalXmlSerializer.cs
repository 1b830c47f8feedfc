using Torrinix.Principals.Groups;
using Torrinix.Principals.ServicePrincipals;
using Torrinix.Principals.Technicians;
using Torrinix.Principals.Users;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
#pragma warning disable 1591
#pragma warning disable 219
#pragma warning disable 8019
#pragma warning disable 8073
#pragma warning disable 8600
#pragma warning disable 8601
#pragma warning disable 8602
#pragma warning disable 8603
#pragma warning disable 8604
#pragma warning disable 8605
#pragma warning disable 8618
#pragma warning disable 8629
namespace Torrinix.Principals;
using System.Xml;
using System.Xml.Serialization;
	/// <summary>
	/// These readers rebuild a principal from XML by using the "pk" marker to pick the concrete
	/// type: group, service principal, technician or user. The single, optional, list and
	/// optional-list readers all funnel each element through the element-level reader, so every
	/// path shares the same dispatch and the same error on an unknown marker.
	/// </summary>
	public static class TorrinixPrincipalXmlSerializer
	{
		/// <summary>
		/// This overload reads the principal from this element itself, while the overloads taking a
		/// property name read it from a named child element. Dispatch relies only on the marker, so
		/// the element must carry "pk" for any of the readers to succeed.
		/// </summary>
		public static TorrinixPrincipal GetTorrinixPrincipalFromElement(this XmlElement xmlElement, string defaultPrefix = default, XmlNamespaceManager nsmgr = default)
		{
			// The type marker is the "pk" child element, resolved under the same prefix that is
			// used for the rest of the element. When the caller gives no prefix, "ns" is used both
			// as the lookup prefix and as the prefix the fallback namespace manager is built for,
			// so the two always agree.
			string virtualDiscriminatorValue = xmlElement.GetStringFromElement("pk", defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(defaultPrefix ?? "ns"));
			// Matching is exact and case-sensitive on the whole path-like marker string. A new
			// principal kind needs its own case here, or elements of that kind land in the default
			// branch and throw.
			switch(virtualDiscriminatorValue)
			{
				// Each case value must match the marker text written for that kind exactly,
				// including the slashes and the casing of each segment.
				case "Principals/Groups/TorrinixGroup":
					// The concrete reader gets the same prefix fallback as the marker lookup. The
					// namespace manager passes through exactly as the caller supplied it.
					return xmlElement.GetTorrinixGroupFromElement(defaultPrefix ?? "ns", nsmgr);
				// The marker paths mirror the folders of the principal kinds, so moving or
				// renaming a kind means updating both the marker it writes and this case.
				case "Principals/ServicePrincipals/TorrinixServicePrincipal":
					// This is the service principal kind, and it is dispatched the same way as the
					// others.
					return xmlElement.GetTorrinixServicePrincipalFromElement(defaultPrefix ?? "ns", nsmgr);
				// Order among the cases does not matter, because every marker value is distinct.
				case "Principals/Technicians/TorrinixTechnician":
					// This is the technician kind, and it is dispatched the same way as the
					// others.
					return xmlElement.GetTorrinixTechnicianFromElement(defaultPrefix ?? "ns", nsmgr);
				// Only these four values are accepted, and anything else, including an empty
				// marker, falls to the default branch.
				case "Principals/Users/TorrinixUser":
					// This is the user kind, and it is the last known marker before the error
					// branch.
					return xmlElement.GetTorrinixUserFromElement(defaultPrefix ?? "ns", nsmgr);
				default:
					// An unknown or missing "pk" marker fails here rather than returning null, so
					// callers never get a principal of an unrecognized kind. The message quotes
					// the value that was read, so a marker with a typo or an unsupported kind
					// shows up in the error text.
					throw new JsonException("Invalid virtual discriminator: '" + xmlElement.GetStringFromElement("pk", defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(defaultPrefix ?? "ns")) + "'.");
			}
		}

		/// <summary>
		/// Gets a <see cref = "TorrinixPrincipal"/> from the specified <paramref name = "xmlElement"/> encapsulated by the specified prefix in the document and aliased as the specified <paramref name = "defaultPrefix"/>, where <paramref name = "defaultPrefix"/> must be a key within the <paramref name = "nsmgr"/> that represents a default namespace and is matched on each element to be read where the element's name has no prefix, or has its own namespace declared inline with its own alias, or the encapsulating prefix corresponding to the encapsulating parent node's namespace.  If <paramref name = "nsmgr"/> is <see langword="null"/>, then a default <see cref = "XmlNamespaceManager"/> that maps the "ns" prefix to the default namespace is used.
		/// Deserializes the <see cref = "TorrinixPrincipal"/> from the specified <paramref name = "xmlElement"/> known as <paramref name = "propertyName"/>.
		/// </summary>
		/// <param name = "xmlElement"><see cref = "XmlElement"/> containing the instance data for the <see cref = "TorrinixPrincipal"/>.</param>
		/// <param name = "propertyName">The property name for the <see cref = "TorrinixPrincipal"/> within the <paramref name = "xmlElement"/>.</param>
		/// <param name = "defaultPrefix">The namespace prefix that was reserved for the default namespace within the document, relative to the location of the serialized XML document.</param>
		/// <param name = "nsmgr">The <see cref = "XmlNamespaceManager"/> that maintains the namespaces.</param>
		/// <returns>Returns the instance of the deserialized <see cref = "TorrinixPrincipal"/>.</returns>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static TorrinixPrincipal GetTorrinixPrincipalFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = default, XmlNamespaceManager nsmgr = default) =>
			xmlElement.GetObjectFromElement<TorrinixPrincipal>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetTorrinixPrincipalFromElement);

		/// <summary>
		/// Gets a <see cref = "TorrinixPrincipal"/> from the specified <paramref name = "xmlElement"/> encapsulated by the specified prefix in the document and aliased as the specified <paramref name = "defaultPrefix"/>, where <paramref name = "defaultPrefix"/> must be a key within the <paramref name = "nsmgr"/> that represents a default namespace and is matched on each element to be read where the element's name has no prefix, or has its own namespace declared inline with its own alias, or the encapsulating prefix corresponding to the encapsulating parent node's namespace.  If <paramref name = "nsmgr"/> is <see langword="null"/>, then a default <see cref = "XmlNamespaceManager"/> that maps the "ns" prefix to the default namespace is used.
		/// Attempts to deserialize a <see cref = "TorrinixPrincipal"/> from the specified <paramref name = "xmlElement"/> known as <paramref name = "propertyName"/> or returns <see langword = "null"/> if no such instance exists or the specified <paramref name = "propertyName"/> is not found.
		/// </summary>
		/// <param name = "xmlElement"><see cref = "XmlElement"/> containing the instance data for the <see cref = "TorrinixPrincipal"/>.</param>
		/// <param name = "propertyName">The property name for the <see cref = "TorrinixPrincipal"/> within the <paramref name = "xmlElement"/>.</param>
		/// <param name = "defaultPrefix">The namespace prefix that was reserved for the default namespace within the document, relative to the location of the serialized XML document.</param>
		/// <param name = "nsmgr">The <see cref = "XmlNamespaceManager"/> that maintains the namespaces.</param>
		/// <returns>Returns the instance of the deserialized <see cref = "TorrinixPrincipal"/>
		/// or <see langword = "null"/> if no such matching element exists within the parent <paramref name = "xmlElement"/>.</returns>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static TorrinixPrincipal TryGetTorrinixPrincipalFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = default, XmlNamespaceManager nsmgr = default) =>
			xmlElement.TryGetObjectFromElement<TorrinixPrincipal>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetTorrinixPrincipalFromElement);

		/// <summary>
		/// Gets a <see cref = "TorrinixPrincipal"/> from the specified <paramref name = "xmlElement"/> encapsulated by the specified prefix in the document and aliased as the specified <paramref name = "defaultPrefix"/>, where <paramref name = "defaultPrefix"/> must be a key within the <paramref name = "nsmgr"/> that represents a default namespace and is matched on each element to be read where the element's name has no prefix, or has its own namespace declared inline with its own alias, or the encapsulating prefix corresponding to the encapsulating parent node's namespace.  If <paramref name = "nsmgr"/> is <see langword="null"/>, then a default <see cref = "XmlNamespaceManager"/> that maps the "ns" prefix to the default namespace is used.
		/// Deserializes the array of <see cref = "TorrinixPrincipal"/> from the specified <paramref name = "xmlElement"/> known as <paramref name = "propertyName"/>.
		/// </summary>
		/// <param name = "xmlElement"><see cref = "XmlElement"/> containing the instance data for the array of <see cref = "TorrinixPrincipal"/>.</param>
		/// <param name = "propertyName">The property name for the array of <see cref = "TorrinixPrincipal"/> within the <paramref name = "xmlElement"/>.</param>
		/// <param name = "defaultPrefix">The namespace prefix that was reserved for the default namespace within the document, relative to the location of the serialized XML document.</param>
		/// <param name = "nsmgr">The <see cref = "XmlNamespaceManager"/> that maintains the namespaces.</param>
		/// <returns>Returns an <see cref = "IReadOnlyList{T}"/> of the <see cref = "TorrinixPrincipal"/> instance containing all the deserialized instance data.</returns>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<TorrinixPrincipal> GetTorrinixPrincipalArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = default, XmlNamespaceManager nsmgr = default) =>
			xmlElement.GetObjectArrayFromElement<TorrinixPrincipal>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetTorrinixPrincipalFromElement);

		/// <summary>
		/// Gets a <see cref = "TorrinixPrincipal"/> from the specified <paramref name = "xmlElement"/> encapsulated by the specified prefix in the document and aliased as the specified <paramref name = "defaultPrefix"/>, where <paramref name = "defaultPrefix"/> must be a key within the <paramref name = "nsmgr"/> that represents a default namespace and is matched on each element to be read where the element's name has no prefix, or has its own namespace declared inline with its own alias, or the encapsulating prefix corresponding to the encapsulating parent node's namespace.  If <paramref name = "nsmgr"/> is <see langword="null"/>, then a default <see cref = "XmlNamespaceManager"/> that maps the "ns" prefix to the default namespace is used.
		/// Deserializes the array of <see cref = "TorrinixPrincipal"/> from the specified <paramref name = "xmlElement"/> known as <paramref name = "propertyName"/> or returns <see langword = "null"/> if no such instance exists or the specified <paramref name = "propertyName"/> is not found.
		/// </summary>
		/// <param name = "xmlElement"><see cref = "XmlElement"/> containing the instance data for the array of <see cref = "TorrinixPrincipal"/>.</param>
		/// <param name = "propertyName">The property name for the array of <see cref = "TorrinixPrincipal"/> within the <paramref name = "xmlElement"/>.</param>
		/// <param name = "defaultPrefix">The namespace prefix that was reserved for the default namespace within the document, relative to the location of the serialized XML document.</param>
		/// <param name = "nsmgr">The <see cref = "XmlNamespaceManager"/> that maintains the namespaces.</param>
		/// <returns>Returns an <see cref = "IReadOnlyList{T}"/> of the <see cref = "TorrinixPrincipal"/> instance containing all the deserialized instance data
		/// or <see langword = "null"/> if no such matching element exists within the parent <paramref name = "xmlElement"/>.</returns>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<TorrinixPrincipal> TryGetTorrinixPrincipalArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = default, XmlNamespaceManager nsmgr = default) =>
			xmlElement.TryGetObjectArrayFromElement<TorrinixPrincipal>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetTorrinixPrincipalFromElement);
	}

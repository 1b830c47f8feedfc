/*
 * Supplies extension methods that read AllocateSigningAuthorityRequestMessage values out of XML,
 * in the same shape as the notification reader in this namespace but building the request record.
 * Every method settles the prefix and namespace manager first, defaulting to ns and to a manager
 * created from the element for urn:ieee:std:2030.5:ns, and only then acts. The element overload
 * constructs the record directly. The named-child, optional and list overloads route through the
 * shared GetObject… and TryGetObject… extension helpers and hand them the element overload as the
 * factory, so the construction call lives in one place.
 */
using System.Xml;
using System.Text.Json;
using System.Net.Http;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using System.Collections.Immutable;
using Torrinix;
using Torrinix.Messaging;
using Torrinix.Text.Json;
using Torrinix.Graph;
using Torrinix.Configuration;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Polly;
using Polly.Extensions.Http;
using Torrinix.Graph;
using System.Xml.Serialization;

namespace Torrinix.Actors.Applications.TorrinixApplications.Requests
{
	/// <summary>
	/// Deserialize an <see cref="global::Torrinix.Actors.Applications.TorrinixApplications.Requests.AllocateSigningAuthorityRequestMessage"/> instance from Xml.
	/// </summary>
	public static class AllocateSigningAuthorityRequestMessageXmlSerializer
	{
		/// <summary>
		/// Deserialize an <see cref="global::Torrinix.Actors.Applications.TorrinixApplications.Requests.AllocateSigningAuthorityRequestMessage"/> from an <see cref="global::System.Xml.XmlElement"/> instance.
		/// </summary>
		/// <returns>The deserialized <see cref="global::Torrinix.Actors.Applications.TorrinixApplications.Requests.AllocateSigningAuthorityRequestMessage"/> instance.</returns>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static global::Torrinix.Actors.Applications.TorrinixApplications.Requests.AllocateSigningAuthorityRequestMessage GetAllocateSigningAuthorityRequestMessageFromElement(this global::System.Xml.XmlElement xmlElement, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
		{
			// Calls the request record's XML constructor with the resolved pair. Because of the ??
			// operators, a supplied manager is used as is, and the default one is built only when
			// nsmgr is null.
			return new AllocateSigningAuthorityRequestMessage(xmlElement,
					defaultPrefix ?? "ns",
					nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
		}

		/// <summary>
		/// Deserialize an <see cref="global::Torrinix.Actors.Applications.TorrinixApplications.Requests.AllocateSigningAuthorityRequestMessage"/> from an <see cref="global::System.Xml.XmlElement"/> instance.
		/// </summary>
		/// <returns>The deserialized <see cref="global::Torrinix.Actors.Applications.TorrinixApplications.Requests.AllocateSigningAuthorityRequestMessage"/> instance.</returns>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static global::Torrinix.Actors.Applications.TorrinixApplications.Requests.AllocateSigningAuthorityRequestMessage GetAllocateSigningAuthorityRequestMessageFromElement(this global::System.Xml.XmlElement xmlElement, string propertyName, string defaultPrefix = null, System.Xml.XmlNamespaceManager nsmgr = null)
		{
			// The resolved prefix and manager are forwarded to the helper together with the
			// factory, so the child named by propertyName is read with the same namespace context
			// as its parent element.
			return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAllocateSigningAuthorityRequestMessageFromElement);
		}

		/// <summary>
		/// Deserialize an <see cref="global::Torrinix.Actors.Applications.TorrinixApplications.Requests.AllocateSigningAuthorityRequestMessage"/> from an <see cref="global::System.Xml.XmlElement"/> instance.
		/// </summary>
		/// <returns>The deserialized <see cref="global::Torrinix.Actors.Applications.TorrinixApplications.Requests.AllocateSigningAuthorityRequestMessage"/> instance.</returns>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static global::Torrinix.Actors.Applications.TorrinixApplications.Requests.AllocateSigningAuthorityRequestMessage TryGetAllocateSigningAuthorityRequestMessageFromElement(this global::System.Xml.XmlElement xmlElement, string propertyName, string defaultPrefix = null, System.Xml.XmlNamespaceManager nsmgr = null)
		{
			// Optional counterpart of the call above, with the same arguments and defaults; it
			// differs only in going through TryGetObjectFromElement instead of
			// GetObjectFromElement.
			return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAllocateSigningAuthorityRequestMessageFromElement);
		}

		/// <summary>
		/// Deserialize an <see cref="global::System.Collections.Generic.IReadOnlyList{T}"/> of <see cref="global::Torrinix.Actors.Applications.TorrinixApplications.Requests.AllocateSigningAuthorityRequestMessage"/> from an <see cref="global::System.Xml.XmlElement"/> instance.
		/// </summary>
		/// <returns>The deserialized <see cref="global::System.Collections.Generic.IReadOnlyList{T}"/> of <see cref="global::Torrinix.Actors.Applications.TorrinixApplications.Requests.AllocateSigningAuthorityRequestMessage"/> instance.</returns>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static global::System.Collections.Generic.IReadOnlyList<global::Torrinix.Actors.Applications.TorrinixApplications.Requests.AllocateSigningAuthorityRequestMessage> GetAllocateSigningAuthorityRequestMessageArrayFromElement(this global::System.Xml.XmlElement xmlElement, string propertyName, string defaultPrefix = null, System.Xml.XmlNamespaceManager nsmgr = null)
		{
			// Builds a list rather than one record. The explicit cast to IReadOnlyList is checked
			// at run time, so a returned collection that lacks that interface would throw
			// InvalidCastException.
			return (global::System.Collections.Generic.IReadOnlyList<global::Torrinix.Actors.Applications.TorrinixApplications.Requests.AllocateSigningAuthorityRequestMessage>)xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAllocateSigningAuthorityRequestMessageFromElement);
		}

		/// <summary>
		/// Deserialize an <see cref="global::System.Collections.Generic.IReadOnlyList{T}"/> of <see cref="global::Torrinix.Actors.Applications.TorrinixApplications.Requests.AllocateSigningAuthorityRequestMessage"/> from an <see cref="global::System.Xml.XmlElement"/> instance.
		/// </summary>
		/// <returns>The deserialized <see cref="global::System.Collections.Generic.IReadOnlyList{T}"/> of <see cref="global::Torrinix.Actors.Applications.TorrinixApplications.Requests.AllocateSigningAuthorityRequestMessage"/> instance - else <c>NULL</c>.</returns>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static global::System.Collections.Generic.IReadOnlyList<global::Torrinix.Actors.Applications.TorrinixApplications.Requests.AllocateSigningAuthorityRequestMessage> TryGetAllocateSigningAuthorityRequestMessageArrayFromElement(this global::System.Xml.XmlElement xmlElement, string propertyName, string defaultPrefix = null, System.Xml.XmlNamespaceManager nsmgr = null)
		{
			// Try list form. A null from the helper survives the reference cast as null, so
			// callers must handle a null list instead of assuming a collection.
			return (global::System.Collections.Generic.IReadOnlyList<global::Torrinix.Actors.Applications.TorrinixApplications.Requests.AllocateSigningAuthorityRequestMessage>)xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAllocateSigningAuthorityRequestMessageFromElement);
		}


	}
}

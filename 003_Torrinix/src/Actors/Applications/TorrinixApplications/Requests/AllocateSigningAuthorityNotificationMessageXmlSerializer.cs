/*
 * Provides extension methods that turn XML elements into
 * AllocateSigningAuthorityNotificationMessage instances, one at a time or as lists, either from
 * the element itself or from a named child. Each entry point fills in missing namespace settings
 * the same way: the prefix falls back to ns, and the namespace manager falls back to one built
 * from the element for ns and urn:ieee:std:2030.5:ns, the same namespace the record's XmlType
 * declares. The named-child and list variants do no parsing of their own. They pass that resolved
 * context and this class's element factory to the shared GetObject… and TryGetObject… helpers.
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
	/// Deserialize an <see cref="global::Torrinix.Actors.Applications.TorrinixApplications.Requests.AllocateSigningAuthorityNotificationMessage"/> instance from Xml.
	/// </summary>
	public static class AllocateSigningAuthorityNotificationMessageXmlSerializer
	{
		/// <summary>
		/// Deserialize an <see cref="global::Torrinix.Actors.Applications.TorrinixApplications.Requests.AllocateSigningAuthorityNotificationMessage"/> from an <see cref="global::System.Xml.XmlElement"/> instance.
		/// </summary>
		/// <returns>The deserialized <see cref="global::Torrinix.Actors.Applications.TorrinixApplications.Requests.AllocateSigningAuthorityNotificationMessage"/> instance.</returns>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static global::Torrinix.Actors.Applications.TorrinixApplications.Requests.AllocateSigningAuthorityNotificationMessage GetAllocateSigningAuthorityNotificationMessageFromElement(this global::System.Xml.XmlElement xmlElement, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
		{
			// This is the only path here to the record's internal XML constructor, and null
			// arguments are replaced first, so the constructor always receives a prefix and a
			// manager. A caller who passes its own prefix but no manager still gets a manager
			// built for ns, so a custom prefix should come with a manager that knows it.
			return new AllocateSigningAuthorityNotificationMessage(xmlElement,
					defaultPrefix ?? "ns",
					nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
		}

		/// <summary>
		/// Deserialize an <see cref="global::Torrinix.Actors.Applications.TorrinixApplications.Requests.AllocateSigningAuthorityNotificationMessage"/> from an <see cref="global::System.Xml.XmlElement"/> instance.
		/// </summary>
		/// <returns>The deserialized <see cref="global::Torrinix.Actors.Applications.TorrinixApplications.Requests.AllocateSigningAuthorityNotificationMessage"/> instance.</returns>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static global::Torrinix.Actors.Applications.TorrinixApplications.Requests.AllocateSigningAuthorityNotificationMessage GetAllocateSigningAuthorityNotificationMessageFromElement(this global::System.Xml.XmlElement xmlElement, string propertyName, string defaultPrefix = null, System.Xml.XmlNamespaceManager nsmgr = null)
		{
			// Defaults are resolved before delegating, so the helper receives a concrete prefix
			// and manager. The method group passed last is this class's element reader, handed
			// over as the factory for the child named by propertyName.
			return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAllocateSigningAuthorityNotificationMessageFromElement);
		}

		/// <summary>
		/// Deserialize an <see cref="global::Torrinix.Actors.Applications.TorrinixApplications.Requests.AllocateSigningAuthorityNotificationMessage"/> from an <see cref="global::System.Xml.XmlElement"/> instance.
		/// </summary>
		/// <returns>The deserialized <see cref="global::Torrinix.Actors.Applications.TorrinixApplications.Requests.AllocateSigningAuthorityNotificationMessage"/> instance.</returns>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static global::Torrinix.Actors.Applications.TorrinixApplications.Requests.AllocateSigningAuthorityNotificationMessage TryGetAllocateSigningAuthorityNotificationMessageFromElement(this global::System.Xml.XmlElement xmlElement, string propertyName, string defaultPrefix = null, System.Xml.XmlNamespaceManager nsmgr = null)
		{
			// Takes the same inputs, defaults and factory as the Get variant above; the only
			// difference is that it calls TryGetObjectFromElement instead of GetObjectFromElement.
			return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAllocateSigningAuthorityNotificationMessageFromElement);
		}

		/// <summary>
		/// Deserialize an <see cref="global::System.Collections.Generic.IReadOnlyList{T}"/> of <see cref="global::Torrinix.Actors.Applications.TorrinixApplications.Requests.AllocateSigningAuthorityNotificationMessage"/> from an <see cref="global::System.Xml.XmlElement"/> instance.
		/// </summary>
		/// <returns>The deserialized <see cref="global::System.Collections.Generic.IReadOnlyList{T}"/> of <see cref="global::Torrinix.Actors.Applications.TorrinixApplications.Requests.AllocateSigningAuthorityNotificationMessage"/> instance.</returns>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static global::System.Collections.Generic.IReadOnlyList<global::Torrinix.Actors.Applications.TorrinixApplications.Requests.AllocateSigningAuthorityNotificationMessage> GetAllocateSigningAuthorityNotificationMessageArrayFromElement(this global::System.Xml.XmlElement xmlElement, string propertyName, string defaultPrefix = null, System.Xml.XmlNamespaceManager nsmgr = null)
		{
			// The helper's result is cast explicitly to IReadOnlyList of this record. If it ever
			// returned a collection that does not implement that interface, the call would throw
			// InvalidCastException rather than return null.
			return (global::System.Collections.Generic.IReadOnlyList<global::Torrinix.Actors.Applications.TorrinixApplications.Requests.AllocateSigningAuthorityNotificationMessage>)xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAllocateSigningAuthorityNotificationMessageFromElement);
		}

		/// <summary>
		/// Deserialize an <see cref="global::System.Collections.Generic.IReadOnlyList{T}"/> of <see cref="global::Torrinix.Actors.Applications.TorrinixApplications.Requests.AllocateSigningAuthorityNotificationMessage"/> from an <see cref="global::System.Xml.XmlElement"/> instance.
		/// </summary>
		/// <returns>The deserialized <see cref="global::System.Collections.Generic.IReadOnlyList{T}"/> of <see cref="global::Torrinix.Actors.Applications.TorrinixApplications.Requests.AllocateSigningAuthorityNotificationMessage"/> instance - else <c>NULL</c>.</returns>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static global::System.Collections.Generic.IReadOnlyList<global::Torrinix.Actors.Applications.TorrinixApplications.Requests.AllocateSigningAuthorityNotificationMessage> TryGetAllocateSigningAuthorityNotificationMessageArrayFromElement(this global::System.Xml.XmlElement xmlElement, string propertyName, string defaultPrefix = null, System.Xml.XmlNamespaceManager nsmgr = null)
		{
			// Try form of the list reader, with identical defaults and factory. A null result from
			// TryGetObjectArrayFromElement passes through the reference cast unchanged, so callers
			// must be ready for a null list.
			return (global::System.Collections.Generic.IReadOnlyList<global::Torrinix.Actors.Applications.TorrinixApplications.Requests.AllocateSigningAuthorityNotificationMessage>)xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAllocateSigningAuthorityNotificationMessageFromElement);
		}


	}
}

/*
 * Provides public XmlElement extension methods that reach SynchronizeUserRequestMessage's internal
 * XML constructor. They do this either directly or through the Torrinix XML helpers, with this
 * class's single-element method as the converter. Each method turns a missing prefix into "ns" and
 * a missing namespace manager into one built by DefaultNamespaceManager for "ns" and
 * urn:ieee:std:2030.5:ns, the namespace ToXmlAsync writes.
 */
using System.Collections.Immutable;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using Torrinix;
using Torrinix.Messaging;
using System.Xml.Serialization;

#nullable enable

namespace Torrinix.Principals.ServicePrincipals.Requests;
public static class SynchronizeUserRequestMessageXmlSerializer
{
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static SynchronizeUserRequestMessage GetSynchronizeUserRequestMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
	{
		// The two defaults are chosen independently: a caller who passes defaultPrefix "x" but no
		// nsmgr gets a manager built for "ns", so a custom prefix needs its own manager.
		return new SynchronizeUserRequestMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
	}
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static SynchronizeUserRequestMessage GetSynchronizeUserRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
	{
		// A new namespace manager is built on every call that omits nsmgr; callers decoding many
		// elements can build one manager and pass it in.
		return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSynchronizeUserRequestMessageFromElement);
	}
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static SynchronizeUserRequestMessage? TryGetSynchronizeUserRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
	{
		return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSynchronizeUserRequestMessageFromElement);
	}
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<SynchronizeUserRequestMessage> GetSynchronizeUserRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
	{
		return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSynchronizeUserRequestMessageFromElement);
	}
	/// <summary>
	/// This is the only array method declared with a nullable result, and it goes through
	/// TryGetObjectArrayFromElement.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<SynchronizeUserRequestMessage>? TryGetSynchronizeUserRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
	{
		return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSynchronizeUserRequestMessageFromElement);
	}
}

/*
 * Extension methods on XmlElement that read PrincipalRoleSynchronizationRequestMessage values.
 * When no prefix or namespace manager is supplied, each method substitutes the prefix "ns" and a
 * manager built by DefaultNamespaceManager from "ns" and urn:ieee:std:2030.5:ns, the same
 * namespace the message writes its elements in. The named and array variants resolve these
 * defaults once and pass them as p and m to a static lambda. That lambda calls the single-element
 * reader, which ends in the message's XmlElement constructor.
 */
using Torrinix.Text.Json;
using System.Collections.Frozen;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;

using Torrinix.Graph;

namespace Torrinix.Principals.ServicePrincipals.Requests;

public static class PrincipalRoleSynchronizationRequestMessageXmlSerializer
{
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static PrincipalRoleSynchronizationRequestMessage GetPrincipalRoleSynchronizationRequestMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
	{
		// Both arguments may be null here. The prefix and manager that result are what the
		// constructor, and through it the base constructor, receive.
		return new PrincipalRoleSynchronizationRequestMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
	}
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static PrincipalRoleSynchronizationRequestMessage GetPrincipalRoleSynchronizationRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
	{
		// Because p and m are already non-null when the lambda runs, the ?? defaults in the
		// single-element reader do not build a second namespace manager for each element.
		return xmlElement.GetObjectFromElement<PrincipalRoleSynchronizationRequestMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), static (xmlElement, p, m) => xmlElement.GetPrincipalRoleSynchronizationRequestMessageFromElement(p, m));
	}
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static PrincipalRoleSynchronizationRequestMessage? TryGetPrincipalRoleSynchronizationRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
	{
		// Unlike the JSON Try readers, this one declares a nullable result.
		return xmlElement.TryGetObjectFromElement<PrincipalRoleSynchronizationRequestMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), static (xmlElement, p, m) => xmlElement.GetPrincipalRoleSynchronizationRequestMessageFromElement(p, m));
	}
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<PrincipalRoleSynchronizationRequestMessage> GetPrincipalRoleSynchronizationRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
	{
		return xmlElement.GetObjectArrayFromElement<PrincipalRoleSynchronizationRequestMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), static (xmlElement, p, m) => xmlElement.GetPrincipalRoleSynchronizationRequestMessageFromElement(p, m));
	}
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<PrincipalRoleSynchronizationRequestMessage>? TryGetPrincipalRoleSynchronizationRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
	{
		return xmlElement.TryGetObjectArrayFromElement<PrincipalRoleSynchronizationRequestMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), static (xmlElement, p, m) => xmlElement.GetPrincipalRoleSynchronizationRequestMessageFromElement(p, m));
	}
}

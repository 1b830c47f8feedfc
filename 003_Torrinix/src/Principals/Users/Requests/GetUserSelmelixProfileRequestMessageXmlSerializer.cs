namespace Torrinix.Principals.Users.Requests;

using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;

/// <summary>
/// Extension methods for reading <see cref="GetUserSelmelixProfileRequestMessage"/> objects from XML elements.
/// </summary>
/// <remarks>
/// Version: 8.1.104.0
/// </remarks>
#if COMPILETIMESERIALIZERS
public
#else
internal
#endif
static class GetUserSelmelixProfileRequestMessageXmlSerializer
{
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static GetUserSelmelixProfileRequestMessage GetGetUserSelmelixProfileRequestMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
		=> new GetUserSelmelixProfileRequestMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static GetUserSelmelixProfileRequestMessage GetGetUserSelmelixProfileRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
		=> xmlElement.GetObjectFromElement<GetUserSelmelixProfileRequestMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetGetUserSelmelixProfileRequestMessageFromElement);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static GetUserSelmelixProfileRequestMessage? TryGetGetUserSelmelixProfileRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
		=> xmlElement.TryGetObjectFromElement<GetUserSelmelixProfileRequestMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetGetUserSelmelixProfileRequestMessageFromElement);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<GetUserSelmelixProfileRequestMessage> GetGetUserSelmelixProfileRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
		=> xmlElement.GetObjectArrayFromElement<GetUserSelmelixProfileRequestMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetGetUserSelmelixProfileRequestMessageFromElement);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<GetUserSelmelixProfileRequestMessage>? TryGetGetUserSelmelixProfileRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
		=> xmlElement.TryGetObjectArrayFromElement<GetUserSelmelixProfileRequestMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetGetUserSelmelixProfileRequestMessageFromElement);
}

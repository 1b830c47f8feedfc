/*
 * Extension methods that read GetControlsRequestMessage instances from XML, one at a time or as
 * lists, from the element itself or from a named property. A null prefix becomes "ns" and a null
 * namespace manager comes from DefaultNamespaceManager on the element before any reading happens.
 * The first overload runs the request message's XML constructor. The others hand that overload to
 * the matching GetObjectFromElement-family helper as the per-element reader.
 */
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Requests;

public static class GetControlsRequestMessageXmlSerializer {
[MethodImpl(MethodImplOptions.AggressiveInlining)]
public static GetControlsRequestMessage GetGetControlsRequestMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => new GetControlsRequestMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager());

[MethodImpl(MethodImplOptions.AggressiveInlining)]
public static GetControlsRequestMessage GetGetControlsRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.GetObjectFromElement<GetControlsRequestMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetGetControlsRequestMessageFromElement);

/// <summary>
/// The Try forms return nullable results; the conditions that give null lie with the helper they
/// call.
/// </summary>
[MethodImpl(MethodImplOptions.AggressiveInlining)]
public static GetControlsRequestMessage? TryGetGetControlsRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.TryGetObjectFromElement<GetControlsRequestMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetGetControlsRequestMessageFromElement);

/// <summary>
/// List entries go through the same single-element reader, so each entry is built exactly like a
/// lone message.
/// </summary>
[MethodImpl(MethodImplOptions.AggressiveInlining)]
public static IReadOnlyList<GetControlsRequestMessage> GetGetControlsRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.GetObjectArrayFromElement<GetControlsRequestMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetGetControlsRequestMessageFromElement);

[MethodImpl(MethodImplOptions.AggressiveInlining)]
public static IReadOnlyList<GetControlsRequestMessage>? TryGetGetControlsRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.TryGetObjectArrayFromElement<GetControlsRequestMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetGetControlsRequestMessageFromElement);
}

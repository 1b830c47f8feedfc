/*
 * Reads GetControlsResponseMessage objects from XML through extension methods on XmlElement. The
 * overload without a property name calls the message's internal XML constructor on the element
 * itself. The other overloads pass that overload as the per-element reader to the shared single,
 * optional and array lookups. Each one replaces a null prefix with "ns" and a null namespace
 * manager with one built from the element for urn:ieee:std:2030.5:ns, so the message constructor
 * always receives both.
 */
#pragma warning disable IDE0037
#pragma warning disable IDE1006
#pragma warning disable CS0472
#pragma warning disable CS8618
#nullable enable

using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Responses;

public static class GetControlsResponseMessageXmlSerializer
{
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static GetControlsResponseMessage GetGetControlsResponseMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => new (xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

	/// <summary>
	/// Since ?? evaluates its right side only on null, passing in a namespace manager avoids
	/// building one on every call.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static GetControlsResponseMessage GetGetControlsResponseMessageFromElement(this XmlElement xmlElement, string? propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetGetControlsResponseMessageFromElement);

	/// <summary>
	/// Returns a nullable message, so callers must check for null before use.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static GetControlsResponseMessage? TryGetGetControlsResponseMessageFromElement(this XmlElement xmlElement, string? propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetGetControlsResponseMessageFromElement);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<GetControlsResponseMessage>? GetGetControlsResponseMessageArrayFromElement(this XmlElement xmlElement, string? propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetGetControlsResponseMessageFromElement);

	/// <summary>
	/// Works like the array method above but goes through TryGetObjectArrayFromElement; its return
	/// type allows the list to be null.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<GetControlsResponseMessage>? TryGetGetControlsResponseMessageArrayFromElement(this XmlElement xmlElement, string? propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetGetControlsResponseMessageFromElement);
}

#pragma warning restore IDE0037
#pragma warning restore IDE1006
#pragma warning restore CS0472
#pragma warning restore CS8618
#nullable restore

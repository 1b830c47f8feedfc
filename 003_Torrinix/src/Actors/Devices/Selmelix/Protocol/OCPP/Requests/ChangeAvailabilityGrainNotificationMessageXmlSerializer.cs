/*
 * Extension methods that read ChangeAvailabilityGrainNotificationMessage values from XmlElement
 * nodes. Each overload fills in missing arguments the same way: the prefix becomes "ns", and the
 * namespace manager is built by DefaultNamespaceManager from "ns" and the "urn:ieee:std:2030.5:ns"
 * namespace. The property-name and array overloads pass these values to the shared FromElement
 * helpers. They also pass the element-level reader as the factory, so every path ends in the
 * message's XML constructor.
 */
using Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Responses;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Requests;

/// <summary>
/// The defaults are repeated in each method, so a change to the prefix or namespace has to be made
/// in every overload.
/// </summary>
public static class ChangeAvailabilityGrainNotificationMessageXmlSerializer
{
	/// <summary>
	/// With no arguments, the constructor gets prefix "ns" and a fresh manager that maps "ns" to
	/// the namespace. A caller-supplied manager is used as given, with no check that it maps the
	/// prefix.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static ChangeAvailabilityGrainNotificationMessage GetChangeAvailabilityGrainNotificationMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
		=> new ChangeAvailabilityGrainNotificationMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

	/// <summary>
	/// A namespace manager is built on each call when nsmgr is null. Callers reading many elements
	/// can pass one in to reuse it.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static ChangeAvailabilityGrainNotificationMessage GetChangeAvailabilityGrainNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
		=> xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetChangeAvailabilityGrainNotificationMessageFromElement);

	/// <summary>
	/// Nullable counterpart of the named reader, going through TryGetObjectFromElement with the
	/// same defaults.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static ChangeAvailabilityGrainNotificationMessage? TryGetChangeAvailabilityGrainNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
		=> xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetChangeAvailabilityGrainNotificationMessageFromElement);

	/// <summary>
	/// Every item is parsed with the same resolved prefix and manager.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<ChangeAvailabilityGrainNotificationMessage> GetChangeAvailabilityGrainNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
		=> xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetChangeAvailabilityGrainNotificationMessageFromElement);

	/// <summary>
	/// Nullable array variant, so callers must handle null.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<ChangeAvailabilityGrainNotificationMessage>? TryGetChangeAvailabilityGrainNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
		=> xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetChangeAvailabilityGrainNotificationMessageFromElement);
}

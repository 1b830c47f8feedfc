/*
 * Provides extension methods that read ChangeAvailabilityRequestMessage instances from JSON and
 * from XML. The element-level readers construct the message directly. The property, Try and array
 * forms hand those readers to shared helpers, which find the named property or child element. The
 * JSON and XML paths share no state, and the XML path resolves its prefix and namespace manager
 * before any element is read.
 */
namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Requests;

using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Messaging;
using Torrinix.Text.Json;

/// <summary>
/// The single-element reader is the building block: every other overload reuses it through a static
/// lambda. This keeps construction of each item the same for single values and for arrays.
/// </summary>
public static class ChangeAvailabilityRequestMessageJsonSerializer
{
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static ChangeAvailabilityRequestMessage GetChangeAvailabilityRequestMessage(this JsonElement element)
	{
		return new ChangeAvailabilityRequestMessage(element);
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static ChangeAvailabilityRequestMessage GetChangeAvailabilityRequestMessage(this JsonElement element, string propertyName)
	{
		// GetObject finds propertyName; this method only builds the message from the element that
		// helper yields.
		return element.GetObject(propertyName, static element => element.GetChangeAvailabilityRequestMessage());
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static ChangeAvailabilityRequestMessage? TryGetChangeAvailabilityRequestMessage(this JsonElement element, string propertyName)
	{
		// The Try form returns a nullable message, unlike the overload above, whose result is
		// declared non-null.
		return element.TryGetObject(propertyName, static element => element.GetChangeAvailabilityRequestMessage());
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<ChangeAvailabilityRequestMessage> GetChangeAvailabilityRequestMessageArray(this JsonElement element)
	{
		// Treats the element itself as the array and converts each item with the single-element
		// reader.
		return element.GetObjectArray(static element => element.GetChangeAvailabilityRequestMessage());
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<ChangeAvailabilityRequestMessage> GetChangeAvailabilityRequestMessageArray(this JsonElement element, string propertyName)
	{
		return element.GetObjectArray(propertyName, static element => element.GetChangeAvailabilityRequestMessage());
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<ChangeAvailabilityRequestMessage>? TryGetChangeAvailabilityRequestMessageArray(this JsonElement element, string propertyName)
	{
		return element.TryGetObjectArray(propertyName, static element => element.GetChangeAvailabilityRequestMessage());
	}
}

/// <summary>
/// The defaults here match the notification serializer: prefix "ns" and the element's default
/// namespace manager.
/// </summary>
public static class ChangeAvailabilityRequestMessageXmlSerializer
{
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static ChangeAvailabilityRequestMessage GetChangeAvailabilityRequestMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null,
			XmlNamespaceManager? nsmgr = null)
	{
		// A prefix or manager supplied by the caller is kept as given; only null arguments are
		// replaced.
		return new ChangeAvailabilityRequestMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager());
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static ChangeAvailabilityRequestMessage GetChangeAvailabilityRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null,
			XmlNamespaceManager? nsmgr = null)
	{
		// Defaults are resolved before the helper runs. The element-level reader is passed as a
		// method group to build the element that is found.
		return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(),
				GetChangeAvailabilityRequestMessageFromElement);
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static ChangeAvailabilityRequestMessage? TryGetChangeAvailabilityRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null,
			XmlNamespaceManager? nsmgr = null)
	{
		return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(),
				GetChangeAvailabilityRequestMessageFromElement);
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<ChangeAvailabilityRequestMessage> GetChangeAvailabilityRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName,
			string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
	{
		return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(),
				GetChangeAvailabilityRequestMessageFromElement);
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<ChangeAvailabilityRequestMessage>? TryGetChangeAvailabilityRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName,
			string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
	{
		// Returns a nullable list, whereas the array overload above declares a non-null one.
		return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(),
				GetChangeAvailabilityRequestMessageFromElement);
	}
}

/*
 * Provides extension methods that parse RemoveHesAppInstallationNotificationMessage records from a
 * JsonElement or an XmlElement. Each JSON method ends in the constructor taking a JsonElement,
 * either directly or by passing the single-element reader to a helper that finds a named property
 * or array. The XML class mirrors this, first replacing a missing prefix with "ns" and a missing
 * namespace manager with one the element builds for "ns" and the 2030.5 namespace.
 */
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Requests;

public static class RemoveHesAppInstallationNotificationMessageJsonSerializer
{
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static RemoveHesAppInstallationNotificationMessage GetRemoveHesAppInstallationNotificationMessage(this JsonElement element)
	{
		// Target-typed new calls the JsonElement constructor; the methods below pass this overload
		// as their per-element reader.
		return new(element);
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static RemoveHesAppInstallationNotificationMessage GetRemoveHesAppInstallationNotificationMessage(this JsonElement element, string propertyName)
	{
		// GetObject locates the named property and hands it to the reader above.
		return element.GetObject(propertyName, GetRemoveHesAppInstallationNotificationMessage);
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static RemoveHesAppInstallationNotificationMessage TryGetRemoveHesAppInstallationNotificationMessage(this JsonElement element, string propertyName)
	{
		// TryGetObject does the same lookup; its handling of an absent property belongs to that
		// helper.
		return element.TryGetObject(propertyName, GetRemoveHesAppInstallationNotificationMessage);
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<RemoveHesAppInstallationNotificationMessage> GetRemoveHesAppInstallationNotificationMessageArray(this JsonElement element)
	{
		// The explicit type argument pins the element type of the returned list to this record.
		return element.GetObjectArray<RemoveHesAppInstallationNotificationMessage>(GetRemoveHesAppInstallationNotificationMessage);
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<RemoveHesAppInstallationNotificationMessage> GetRemoveHesAppInstallationNotificationMessageArray(this JsonElement element, string propertyName)
	{
		// Each item of the named array is parsed by the single-element reader.
		return element.GetObjectArray(propertyName, GetRemoveHesAppInstallationNotificationMessage);
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<RemoveHesAppInstallationNotificationMessage> TryGetRemoveHesAppInstallationNotificationMessageArray(this JsonElement element, string propertyName)
	{
		return element.TryGetObjectArray(propertyName, GetRemoveHesAppInstallationNotificationMessage);
	}
}

public static class RemoveHesAppInstallationNotificationMessageXmlSerializer
{
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static RemoveHesAppInstallationNotificationMessage GetRemoveHesAppInstallationNotificationMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
	{
		// With both optional arguments omitted, the prefix becomes "ns" and the manager is built
		// from the element for "ns" and the 2030.5 namespace, so the two match.
		return new(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static RemoveHesAppInstallationNotificationMessage GetRemoveHesAppInstallationNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
	{
		// Defaults are filled before the lookup, so the helper receives a prefix and a manager
		// even when the caller passes neither.
		return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetRemoveHesAppInstallationNotificationMessageFromElement);
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static RemoveHesAppInstallationNotificationMessage TryGetRemoveHesAppInstallationNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
	{
		// Same defaults as the Get form; the Try helper decides what an absent child yields.
		return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetRemoveHesAppInstallationNotificationMessageFromElement);
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<RemoveHesAppInstallationNotificationMessage> GetRemoveHesAppInstallationNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
	{
		// Each matched child element is parsed by the single-element reader.
		return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetRemoveHesAppInstallationNotificationMessageFromElement);
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<RemoveHesAppInstallationNotificationMessage> TryGetRemoveHesAppInstallationNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
	{
		return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetRemoveHesAppInstallationNotificationMessageFromElement);
	}
}

/*
 * Reads ResetTariffManagementNotificationMessage values from XML through extension methods on
 * XmlElement. The overload without a property name constructs the message from the element it is
 * given. The named, optional and list overloads pass that overload as the reader to the shared
 * GetObjectFromElement, TryGetObjectFromElement, GetObjectArrayFromElement and
 * TryGetObjectArrayFromElement helpers. Each method replaces a null prefix with "ns" and a null
 * namespace manager with DefaultNamespaceManager("ns") before any reading starts.
 */
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Tariffs.Requests;

#nullable enable

public static class ResetTariffManagementNotificationMessageXmlSerializer
{
    /// <summary>
    /// With nothing supplied, the element is read with prefix "ns" and a manager built from "ns".
    /// With only defaultPrefix "p" supplied, the prefix is "p" while the manager is still built
    /// from "ns".
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static ResetTariffManagementNotificationMessage GetResetTariffManagementNotificationMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
	{
		return new ResetTariffManagementNotificationMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns"));
	}

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ResetTariffManagementNotificationMessage GetResetTariffManagementNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
	{
		// Defaults are resolved once here, and the resolved prefix and manager are passed along
		// with the element reader, so the named-child lookup and the reader receive the same pair.
		return xmlElement.GetObjectFromElement<ResetTariffManagementNotificationMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns"), GetResetTariffManagementNotificationMessageFromElement);
	}

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ResetTariffManagementNotificationMessage? TryGetResetTariffManagementNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
	{
		// Same lookup as the Get form, but the result type is nullable, so callers must handle a
		// null message.
		return xmlElement.TryGetObjectFromElement<ResetTariffManagementNotificationMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns"), GetResetTariffManagementNotificationMessageFromElement);
	}

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ResetTariffManagementNotificationMessage> GetResetTariffManagementNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
	{
		// Non-nullable list of messages found under the named property, each handed to the element
		// reader above.
		return xmlElement.GetObjectArrayFromElement<ResetTariffManagementNotificationMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns"), GetResetTariffManagementNotificationMessageFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ResetTariffManagementNotificationMessage>? TryGetResetTariffManagementNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
	{
		// Nullable list form of the read above.
		return xmlElement.TryGetObjectArrayFromElement<ResetTariffManagementNotificationMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns"), GetResetTariffManagementNotificationMessageFromElement);
	}
}

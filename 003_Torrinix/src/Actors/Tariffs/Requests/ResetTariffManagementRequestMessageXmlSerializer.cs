/*
 * Reads ResetTariffManagementRequestMessage values from XML through extension methods on
 * XmlElement. The overload without a property name constructs the message, and that constructor
 * reads the inner "request" child before the base reads the rest. The named, optional and list
 * overloads pass that overload as the reader to the shared GetObjectFromElement family. Every
 * method replaces a null prefix with "ns" and a null namespace manager with
 * DefaultNamespaceManager("ns").
 */
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Tariffs.Requests;

#nullable enable

public static class ResetTariffManagementRequestMessageXmlSerializer
{
    /// <summary>
    /// The resolved prefix and manager reach the constructor, which uses the same pair for the
    /// inner request and for the base. With prefix "p" and no manager, both readers get "p" with a
    /// manager built from "ns".
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static ResetTariffManagementRequestMessage GetResetTariffManagementRequestMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
	{
		return new ResetTariffManagementRequestMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns"));
	}

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ResetTariffManagementRequestMessage GetResetTariffManagementRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
	{
		// Defaults are resolved before the named child is located, and the reader is passed along
		// with them.
		return xmlElement.GetObjectFromElement<ResetTariffManagementRequestMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns"), GetResetTariffManagementRequestMessageFromElement);
	}

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ResetTariffManagementRequestMessage? TryGetResetTariffManagementRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
	{
		// Same lookup as the Get form, but the result type is nullable, so callers must handle a
		// null message.
		return xmlElement.TryGetObjectFromElement<ResetTariffManagementRequestMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns"), GetResetTariffManagementRequestMessageFromElement);
	}

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ResetTariffManagementRequestMessage> GetResetTariffManagementRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
	{
		// Non-nullable list of request messages found under the named property, built with the
		// element reader above.
		return xmlElement.GetObjectArrayFromElement<ResetTariffManagementRequestMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns"), GetResetTariffManagementRequestMessageFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ResetTariffManagementRequestMessage>? TryGetResetTariffManagementRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
	{
		// Nullable counterpart of the list read above, with the same defaults and reader.
		return xmlElement.TryGetObjectArrayFromElement<ResetTariffManagementRequestMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns"), GetResetTariffManagementRequestMessageFromElement);
	}
}

/*
 * Reads RemoveFromRoleNotificationMessage values out of XML through extension methods on
 * XmlElement. The overload without a property name builds a message straight from the given
 * element. The named, optional and list forms resolve the defaults, then hand the child lookup to
 * the shared GetObjectFromElement family, passing that builder as the reader. Every method fills a
 * missing prefix with "ns" and a missing namespace manager with one made by
 * DefaultNamespaceManager("ns").
 */
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Tariffs.Requests;

#nullable enable

public static class RemoveFromRoleNotificationMessageXmlSerializer
{
    /// <summary>
    /// The two defaults are applied independently. With defaultPrefix "p" and nsmgr null, the
    /// message gets prefix "p" but a manager still built from "ns". A manager the caller supplies
    /// is used as given.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static RemoveFromRoleNotificationMessage GetRemoveFromRoleNotificationMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
	{
		return new RemoveFromRoleNotificationMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns"));
	}

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RemoveFromRoleNotificationMessage GetRemoveFromRoleNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
	{
		// Defaults are resolved once here and passed, along with this class's element reader, to
		// GetObjectFromElement, which locates the child named by propertyName.
		return xmlElement.GetObjectFromElement<RemoveFromRoleNotificationMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns"), GetRemoveFromRoleNotificationMessageFromElement);
	}

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RemoveFromRoleNotificationMessage? TryGetRemoveFromRoleNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
	{
		// Same lookup as the Get form above, but the result type is nullable, so callers must
		// handle a null message.
		return xmlElement.TryGetObjectFromElement<RemoveFromRoleNotificationMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns"), GetRemoveFromRoleNotificationMessageFromElement);
	}

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<RemoveFromRoleNotificationMessage> GetRemoveFromRoleNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
	{
		return xmlElement.GetObjectArrayFromElement<RemoveFromRoleNotificationMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns"), GetRemoveFromRoleNotificationMessageFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<RemoveFromRoleNotificationMessage>? TryGetRemoveFromRoleNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
	{
		// List counterpart of the Try form: the list itself is nullable, and the same element
		// reader is handed over for the items.
		return xmlElement.TryGetObjectArrayFromElement<RemoveFromRoleNotificationMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns"), GetRemoveFromRoleNotificationMessageFromElement);
	}
}

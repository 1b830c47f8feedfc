/*
 * Turns XML elements into RemoveGroupNotificationMessage instances through extension methods on
 * XmlElement. The overload without a property name builds the message directly from the element it
 * is given. The property-name, Try and array overloads hand that same overload to shared helpers
 * as the per-element reader, so every path ends in the same constructor. Each method replaces a
 * null prefix with "ns" and a null namespace manager with one derived from the element.
 */
#nullable enable
using System.Collections.Concurrent;
using System.Runtime.CompilerServices;
using System.Xml;
using Microsoft.Extensions.Caching.Memory;
using System.Xml.Serialization;

namespace Torrinix.Actors.Groups.Requests;

public static class RemoveGroupNotificationMessageXmlSerializer
{
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static RemoveGroupNotificationMessage GetRemoveGroupNotificationMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
		=> new(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager());

	/// <summary>
	/// The method group resolves to the first overload, the only one shaped as element, prefix and
	/// manager. The defaults are resolved before the call, so the nested read sees the same prefix
	/// and manager as the outer call.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static RemoveGroupNotificationMessage GetRemoveGroupNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
		=> xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetRemoveGroupNotificationMessageFromElement);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static RemoveGroupNotificationMessage TryGetRemoveGroupNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
		=> xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetRemoveGroupNotificationMessageFromElement);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<RemoveGroupNotificationMessage> GetRemoveGroupNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
		=> xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetRemoveGroupNotificationMessageFromElement);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<RemoveGroupNotificationMessage> TryGetRemoveGroupNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
		=> xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetRemoveGroupNotificationMessageFromElement);
}

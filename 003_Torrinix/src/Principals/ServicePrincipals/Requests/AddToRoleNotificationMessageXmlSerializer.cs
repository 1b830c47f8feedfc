/*
 * Public XmlElement extension methods that build AddToRoleNotificationMessage values through its
 * internal XML constructor. They cover the element itself, a named child, or an array of children.
 * Each method uses "ns" when no default prefix is given. When no namespace manager is given, each
 * builds one from the element for "ns". It then passes the single-element reader to the shared XML
 * helpers as the per-item converter.
 */
namespace Torrinix.Principals.ServicePrincipals.Requests;

using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

public static class AddToRoleNotificationMessageXmlSerializer
{
	/// <summary>
	/// The fallback manager is always built for "ns". Passing another defaultPrefix without an
	/// nsmgr therefore pairs that prefix with a manager set up for "ns".
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static AddToRoleNotificationMessage GetAddToRoleNotificationMessageFromElement
	(
		this XmlElement xmlElement,
		string? defaultPrefix = null,
		XmlNamespaceManager? nsmgr = null
	)
		=> new
		(
			xmlElement,
			defaultPrefix ?? "ns",
			nsmgr ?? xmlElement.DefaultNamespaceManager(defaultPrefix: "ns")
		);

	/// <summary>
	/// GetObjectFromElement finds propertyName under the resolved prefix and manager; the declared
	/// result type allows null.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static AddToRoleNotificationMessage? GetAddToRoleNotificationMessageFromElement
	(
		this XmlElement xmlElement,
		string propertyName,
		string? defaultPrefix = null,
		XmlNamespaceManager? nsmgr = null
	)
		=> xmlElement.GetObjectFromElement
		(
			propertyName,
			defaultPrefix ?? "ns",
			nsmgr ?? xmlElement.DefaultNamespaceManager(defaultPrefix: "ns"),
			GetAddToRoleNotificationMessageFromElement
		);

	/// <summary>
	/// Same resolution of prefix and manager as above, handed to TryGetObjectFromElement.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static AddToRoleNotificationMessage? TryGetAddToRoleNotificationMessageFromElement
	(
		this XmlElement xmlElement,
		string propertyName,
		string? defaultPrefix = null,
		XmlNamespaceManager? nsmgr = null
	)
		=> xmlElement.TryGetObjectFromElement
		(
			propertyName,
			defaultPrefix ?? "ns",
			nsmgr ?? xmlElement.DefaultNamespaceManager(defaultPrefix: "ns"),
			GetAddToRoleNotificationMessageFromElement
		);

	/// <summary>
	/// Each child found under propertyName is converted by the single-element reader, and the
	/// results come back as a read-only list.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<AddToRoleNotificationMessage>? GetAddToRoleNotificationMessageArrayFromElement
	(
		this XmlElement xmlElement,
		string propertyName,
		string? defaultPrefix = null,
		XmlNamespaceManager? nsmgr = null
	)
		=> xmlElement.GetObjectArrayFromElement
		(
			propertyName,
			defaultPrefix ?? "ns",
			nsmgr ?? xmlElement.DefaultNamespaceManager(defaultPrefix: "ns"),
			GetAddToRoleNotificationMessageFromElement
		);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<AddToRoleNotificationMessage>? TryGetAddToRoleNotificationMessageArrayFromElement
	(
		this XmlElement xmlElement,
		string propertyName,
		string? defaultPrefix = null,
		XmlNamespaceManager? nsmgr = null
	)
		=> xmlElement.TryGetObjectArrayFromElement
		(
			propertyName,
			defaultPrefix ?? "ns",
			nsmgr ?? xmlElement.DefaultNamespaceManager(defaultPrefix: "ns"),
			GetAddToRoleNotificationMessageFromElement
		);
}

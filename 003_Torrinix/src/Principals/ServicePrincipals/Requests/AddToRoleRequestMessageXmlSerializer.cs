/*
 * Public XmlElement extension methods that build AddToRoleRequestMessage values from the element
 * itself, a named child, or an array of children. Each method uses "ns" as the default prefix when
 * none is given. When no nsmgr is given, each builds a manager from the element for "ns". It then
 * passes the single-element reader to the shared XML helpers as the converter.
 */
namespace Torrinix.Principals.ServicePrincipals.Requests;

using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

public static class AddToRoleRequestMessageXmlSerializer
{
	/// <summary>
	/// The fallback manager is always built for "ns", even when defaultPrefix names another prefix.
	/// A caller using its own prefix needs to pass a matching nsmgr.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static AddToRoleRequestMessage GetAddToRoleRequestMessageFromElement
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
	/// GetObjectFromElement finds propertyName using the resolved prefix and manager; the declared
	/// result type allows null.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static AddToRoleRequestMessage? GetAddToRoleRequestMessageFromElement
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
			GetAddToRoleRequestMessageFromElement
		);

	/// <summary>
	/// Same resolution of prefix and manager, handed to TryGetObjectFromElement.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static AddToRoleRequestMessage? TryGetAddToRoleRequestMessageFromElement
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
			GetAddToRoleRequestMessageFromElement
		);

	/// <summary>
	/// Each child found under propertyName is converted by the single-element reader into a
	/// read-only list.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<AddToRoleRequestMessage>? GetAddToRoleRequestMessageArrayFromElement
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
			GetAddToRoleRequestMessageFromElement
		);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<AddToRoleRequestMessage>? TryGetAddToRoleRequestMessageArrayFromElement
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
			GetAddToRoleRequestMessageFromElement
		);
}

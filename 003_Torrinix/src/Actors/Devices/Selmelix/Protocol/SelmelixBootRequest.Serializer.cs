/*
 * Builds SelmelixBootRequest records from JsonElement or XmlElement input as extension methods.
 * Every reader ends in one of the record's internal constructors: the single-element readers call
 * it directly, and the property and array readers pass that reader as a per-item converter to the
 * shared Get/TryGet helpers. On the XML side a missing prefix becomes "ns", and a missing
 * namespace manager is built on the element from "ns" and the 2030.5 namespace URI.
 */
using System.Text.Json;
using System.Runtime.CompilerServices;
using Torrinix.Graph;
using Torrinix.Text.Json;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Core;
using System.Collections.Generic;
using System.Xml.Schema;

namespace Torrinix.Actors.Devices.Selmelix.Protocol;

//--------------------------------------------------------------------------------
public static class SelmelixBootRequestJsonSerializer
{
	/// <summary>
	/// Reads the whole element as one request; the record's JSON constructor pulls
	/// "chargingStation" and "reason" from it.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static SelmelixBootRequest GetSelmelixBootRequest(this JsonElement element)
		=> new(element);

	/// <summary>
	/// Looks up propertyName and converts its value with the one-argument overload above, passed as
	/// a method group.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static SelmelixBootRequest GetSelmelixBootRequest(this JsonElement element, string propertyName)
		=> element.GetObject(propertyName, GetSelmelixBootRequest);

	/// <summary>
	/// Same lookup through TryGetObject, with a nullable result type.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static SelmelixBootRequest? TryGetSelmelixBootRequest(this JsonElement element, string propertyName)
		=> element.TryGetObject(propertyName, GetSelmelixBootRequest);

	/// <summary>
	/// Treats element itself as the array and converts each item with the one-argument reader.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<SelmelixBootRequest> GetSelmelixBootRequestArray(this JsonElement element)
		=> element.GetObjectArray(GetSelmelixBootRequest);

	/// <summary>
	/// Converts each item of the array under propertyName with the same reader.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<SelmelixBootRequest> GetSelmelixBootRequestArray(this JsonElement element, string propertyName)
		=> element.GetObjectArray(propertyName, GetSelmelixBootRequest);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<SelmelixBootRequest>? TryGetSelmelixBootRequestArray(this JsonElement element, string propertyName)
		=> element.TryGetObjectArray(propertyName, GetSelmelixBootRequest);
}

//--------------------------------------------------------------------------------
public static class SelmelixBootRequestXmlSerializer
{
	/// <summary>
	/// The two defaults are resolved separately. Passing a prefix such as "x" without a manager
	/// still builds the manager from "ns", so a custom prefix needs its own nsmgr. A new manager is
	/// created on every call that omits one.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static SelmelixBootRequest GetSelmelixBootRequestFromElement(this XmlElement xmlElement, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
		=> new(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

	/// <summary>
	/// Finds the child named propertyName and builds the request with the reader above, which
	/// receives the already-resolved prefix and manager.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static SelmelixBootRequest GetSelmelixBootRequestFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
		=> xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixBootRequestFromElement);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static SelmelixBootRequest? TryGetSelmelixBootRequestFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
		=> xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixBootRequestFromElement);

	/// <summary>
	/// Converts each matching child under propertyName with the same reader and resolved defaults.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<SelmelixBootRequest> GetSelmelixBootRequestArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
		=> xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixBootRequestFromElement);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<SelmelixBootRequest>? TryGetSelmelixBootRequestArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
		=> xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixBootRequestFromElement);
}

/*
 * Builds SelmelixStartTransactionRequest records from JsonElement or XmlElement input as extension
 * methods. Every reader ends in one of the record's internal constructors. The single-element
 * readers call the constructor directly, and the property and array readers give that reader to
 * the shared Get/TryGet helpers, which apply it to the value or to each item. For XML, a null
 * prefix falls back to "ns", and a null namespace manager is built on the element from "ns" and
 * the 2030.5 namespace URI.
 */
using System.Text.Json;
using System.Runtime.CompilerServices;
using Torrinix.Graph;
using Torrinix.Text.Json;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Core;
using Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;
using System.Collections.Generic;
using System.Xml.Schema;

namespace Torrinix.Actors.Devices.Selmelix.Protocol;

//--------------------------------------------------------------------------------
public static class SelmelixStartTransactionRequestJsonSerializer
{
	/// <summary>
	/// Reads the whole element as a request; the record's constructor reads evseId, idToken,
	/// remoteStartId and triggerSource from it.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static SelmelixStartTransactionRequest GetSelmelixStartTransactionRequest(this JsonElement element)
		=> new(element);

	/// <summary>
	/// Reads the value under propertyName with the one-argument overload above as the converter.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static SelmelixStartTransactionRequest GetSelmelixStartTransactionRequest(this JsonElement element, string propertyName)
		=> element.GetObject(propertyName, GetSelmelixStartTransactionRequest);

	/// <summary>
	/// Same lookup through TryGetObject, with a nullable result type.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static SelmelixStartTransactionRequest? TryGetSelmelixStartTransactionRequest(this JsonElement element, string propertyName)
		=> element.TryGetObject(propertyName, GetSelmelixStartTransactionRequest);

	/// <summary>
	/// Treats element itself as the array and converts each item with the one-argument reader.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<SelmelixStartTransactionRequest> GetSelmelixStartTransactionRequestArray(this JsonElement element)
		=> element.GetObjectArray(GetSelmelixStartTransactionRequest);

	/// <summary>
	/// Converts each item of the array stored under propertyName.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<SelmelixStartTransactionRequest> GetSelmelixStartTransactionRequestArray(this JsonElement element, string propertyName)
		=> element.GetObjectArray(propertyName, GetSelmelixStartTransactionRequest);

	/// <summary>
	/// Nullable-result form of the property array reader, routed through TryGetObjectArray.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<SelmelixStartTransactionRequest>? TryGetSelmelixStartTransactionRequestArray(this JsonElement element, string propertyName)
		=> element.TryGetObjectArray(propertyName, GetSelmelixStartTransactionRequest);
}

//--------------------------------------------------------------------------------
public static class SelmelixStartTransactionRequestXmlSerializer
{
	/// <summary>
	/// The prefix and the manager default independently. A call with defaultPrefix "x" and no nsmgr
	/// reads with prefix "x" against a manager built from "ns", so the two should be supplied
	/// together. Omitting nsmgr builds a fresh manager on every call.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static SelmelixStartTransactionRequest GetSelmelixStartTransactionRequestFromElement(this XmlElement xmlElement, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
		=> new(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

	/// <summary>
	/// Locates the child named propertyName and converts it with the reader above, which receives
	/// the resolved prefix and manager instead of its own defaults.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static SelmelixStartTransactionRequest GetSelmelixStartTransactionRequestFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
		=> xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixStartTransactionRequestFromElement);

	/// <summary>
	/// Nullable-result counterpart routed through TryGetObjectFromElement.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static SelmelixStartTransactionRequest? TryGetSelmelixStartTransactionRequestFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
		=> xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixStartTransactionRequestFromElement);

	/// <summary>
	/// Converts each matching child under propertyName with the same reader and resolved defaults.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<SelmelixStartTransactionRequest> GetSelmelixStartTransactionRequestArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
		=> xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixStartTransactionRequestFromElement);

	/// <summary>
	/// Nullable-result form of the array reader, through TryGetObjectArrayFromElement.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<SelmelixStartTransactionRequest>? TryGetSelmelixStartTransactionRequestArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
		=> xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixStartTransactionRequestFromElement);
}

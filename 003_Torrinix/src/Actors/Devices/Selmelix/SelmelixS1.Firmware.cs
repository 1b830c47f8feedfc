/*
 * Extension methods that build FirmwareListResponse objects from JSON or XML. The single-object
 * readers on each side construct the response directly from the element. The property-name and
 * array forms pass that single-object reader as a callback to the generic object helpers, which
 * locate the named member or walk the items. On the XML side, the prefix and namespace-manager
 * defaults are settled before the helper is called, so the helpers never see null for either.
 */
using System;
using System.Buffers;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Graph;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix
{
	/// <summary>
	/// JSON readers; every method here ends up calling the element-level reader once per object it
	/// produces.
	/// </summary>
	public static class FirmwareListResponseJsonSerializer
	{
		#region Read From JsonElement
		/// <summary>
		/// Parses the element itself through the FirmwareListResponse JSON constructor; all the
		/// other readers in this class use this as their per-object callback.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static FirmwareListResponse GetFirmwareListResponse(this JsonElement element) => new FirmwareListResponse(element);
		/// <summary>
		/// The static lambda cannot capture any state, so the same callback serves every call; the
		/// helper supplies the element found under propertyName.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static FirmwareListResponse GetFirmwareListResponse(this JsonElement element, string propertyName) => element.GetObject(propertyName, static e => e.GetFirmwareListResponse());
		/// <summary>
		/// Nullable result, unlike the Get form above, so an absent object can come back as null
		/// instead of a constructed response.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static FirmwareListResponse? TryGetFirmwareListResponse(this JsonElement element, string propertyName) => element.TryGetObject(propertyName, static e => e.GetFirmwareListResponse());
		/// <summary>
		/// The element itself is the array, and each item is parsed with the element-level reader.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<FirmwareListResponse> GetFirmwareListResponseArray(this JsonElement element) => element.GetObjectArray(static e => e.GetFirmwareListResponse());
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<FirmwareListResponse> GetFirmwareListResponseArray(this JsonElement element, string propertyName) => element.GetObjectArray(propertyName, static e => e.GetFirmwareListResponse());
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<FirmwareListResponse>? TryGetFirmwareListResponseArray(this JsonElement element, string propertyName) => element.TryGetObjectArray(propertyName, static e => e.GetFirmwareListResponse());
		#endregion
	}
	/// <summary>
	/// XML readers for FirmwareListResponse. When the caller passes no prefix or namespace manager,
	/// each one falls back to the "ns" prefix and a manager built from this element for that
	/// namespace.
	/// </summary>
	public static class FirmwareListResponseXmlSerializer
	{
		#region Read From XmlElement
#pragma warning disable CA1305 // Specify IFormatProvider
		/// <summary>
		/// Because the ?? is evaluated on every call, a new default manager is built each time
		/// nsmgr is null; callers reading many elements can pass one manager in to avoid that
		/// repeated construction.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static FirmwareListResponse GetFirmwareListResponseFromElement(this XmlElement xmlElement,
			string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
			=> new FirmwareListResponse(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

		/// <summary>
		/// Resolves the prefix and manager once, then passes the method group of these readers to
		/// GetObjectFromElement as the callback it uses to turn the found element into a response.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static FirmwareListResponse GetFirmwareListResponseFromElement(this XmlElement xmlElement, string propertyName,
			string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
			=> xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetFirmwareListResponseFromElement);

		/// <summary>
		/// Try form of the named-child reader; its result is nullable, with the same defaults as
		/// the Get form.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static FirmwareListResponse? TryGetFirmwareListResponseFromElement(this XmlElement xmlElement, string propertyName,
			string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
			=> xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetFirmwareListResponseFromElement);

		/// <summary>
		/// Array of named children; the defaults are resolved once here, before the helper
		/// iterates.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<FirmwareListResponse> GetFirmwareListResponseArrayFromElement(this XmlElement xmlElement, string propertyName,
			string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
			=> xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetFirmwareListResponseFromElement);

		/// <summary>
		/// Nullable array form; aside from the nullable result, it has the same defaults and
		/// callback as the Get array reader above.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<FirmwareListResponse>? TryGetFirmwareListResponseArrayFromElement(this XmlElement xmlElement, string propertyName,
			string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
			=> xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetFirmwareListResponseFromElement);
#pragma warning restore CA1305 // Specify IFormatProvider
		#endregion
	}
}

/*
 * Provides extension methods that read ResetWeatherProviderRequest values from JSON and XML. The
 * parameterless JSON overload and the prefix-only XML overload call the record's constructors
 * directly. Each of the other overloads delegates to a shared helper, passing one of those direct
 * readers as the per-object parser. The helper locates a named property, or iterates an array, and
 * calls that parser for each object. The XML methods supply a default prefix and namespace manager
 * whenever the caller leaves them null.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Weather.WeatherProvider.Requests;

public static class ResetWeatherProviderRequestJsonSerializer
	{
#region Json-specific methods
		/// <summary>
		/// Passes the element itself to the constructor, so the element must already be the request
		/// object rather than its parent.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static ResetWeatherProviderRequest GetResetWeatherProviderRequest(this JsonElement element) =>
			new(element);
		/// <summary>
		/// The explicit type argument pins the generic helper to ResetWeatherProviderRequest. The
		/// parser is the parameterless overload above.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static ResetWeatherProviderRequest GetResetWeatherProviderRequest(this JsonElement element, string propertyName) =>
			element.GetObject<ResetWeatherProviderRequest>(propertyName, GetResetWeatherProviderRequest);
		/// <summary>
		/// Same lookup through TryGetObject. Any difference from the Get overload comes from that
		/// helper, not from this class.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static ResetWeatherProviderRequest TryGetResetWeatherProviderRequest(this JsonElement element, string propertyName) =>
			element.TryGetObject(propertyName, GetResetWeatherProviderRequest);

		/// <summary>
		/// Treats the element itself as the array and parses each entry with the single-object
		/// reader.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<ResetWeatherProviderRequest> GetResetWeatherProviderRequestArray(this JsonElement element) =>
			element.GetObjectArray(GetResetWeatherProviderRequest);
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<ResetWeatherProviderRequest> GetResetWeatherProviderRequestArray(this JsonElement element, string propertyName) =>
			element.GetObjectArray(propertyName, GetResetWeatherProviderRequest);
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<ResetWeatherProviderRequest> TryGetResetWeatherProviderRequestArray(this JsonElement element, string propertyName) =>
			element.TryGetObjectArray(propertyName, GetResetWeatherProviderRequest);
#endregion
	}

public static class ResetWeatherProviderRequestXmlSerializer
	{
#region Xml-specific methods
		/// <summary>
		/// With both optional arguments omitted, this parses with prefix "ns" and the element's
		/// DefaultNamespaceManager.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static ResetWeatherProviderRequest GetResetWeatherProviderRequestFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
			new(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager());
		/// <summary>
		/// The defaults are resolved here and then passed to the helper, so a caller passing only a
		/// property name still gets prefix "ns".
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static ResetWeatherProviderRequest GetResetWeatherProviderRequestFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
			xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetResetWeatherProviderRequestFromElement);
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static ResetWeatherProviderRequest TryGetResetWeatherProviderRequestFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
			xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetResetWeatherProviderRequestFromElement);

		/// <summary>
		/// Every array item is parsed by the same single-element reader with the resolved prefix
		/// and manager.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<ResetWeatherProviderRequest> GetResetWeatherProviderRequestArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
			xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetResetWeatherProviderRequestFromElement);
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<ResetWeatherProviderRequest> TryGetResetWeatherProviderRequestArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
			xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetResetWeatherProviderRequestFromElement);
#endregion
	}

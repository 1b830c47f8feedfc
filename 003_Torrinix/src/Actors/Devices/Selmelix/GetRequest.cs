/*
 * Carries one optional name between C# objects, JSON and XML. The public constructor builds values
 * in code. The internal JSON and XML constructors are reached only through the two static reader
 * classes below, which resolve arguments first. ToJson and ToXmlAsync write values back out.
 * Reading and writing both use the literal "name", so renaming it means changing every occurrence
 * together.
 */
using TorrinixId = System.String;
using Torrinix.Graph;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix
{
	#nullable disable
	#pragma warning disable CS8669
	/// <summary>
	/// The XML type name and namespace here are repeated as literals in ToXmlAsync and must stay in
	/// step. Because this is a record, two instances with equal Name compare equal.
	/// </summary>
	[System.Xml.Serialization.XmlTypeAttribute("SelmelixGetRequest", Namespace = "urn:ieee:std:2030.5:ns")]
	public sealed record SelmelixGetRequest : ISelmelixGetRequest
	{
		public SelmelixGetRequest(string? name = null)
		{
			Name = name;
		}

		/// <summary>
		/// Name is read with the Try variant of the reader, which fits Name being optional;
		/// GetSelmelixGetRequest is the way in.
		/// </summary>
		internal SelmelixGetRequest(System.Text.Json.JsonElement json)
		{
			Name = json.TryGetString("name");
		}

		/// <summary>
		/// The prefix and namespace manager must already be chosen, and the FromElement extensions
		/// always do that before calling here.
		/// </summary>
		internal SelmelixGetRequest(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
		{
			Name = xmlElement.TryGetStringFromElement("name", defaultPrefix, nsmgr);
		}

		/// <summary>
		/// Only the name property is written, and no object is opened. The caller must start a JSON
		/// object before this call and end it afterward, unlike ToXmlAsync, which writes its own
		/// wrapper element.
		/// </summary>
		public void ToJson(System.Text.Json.Utf8JsonWriter writer)
		{
			writer.SafeWriteString("name", this.Name);
		}

		/// <summary>
		/// XmlWriter accepts attributes only directly after a start element, so attributes are
		/// written before child elements. The end element then closes what this method opened.
		/// ConfigureAwait(false) keeps each continuation off the caller's synchronization context.
		/// </summary>
		public async ValueTask ToXmlAsync(XmlWriter writer)
		{
			await writer.WriteStartElementAsync(null, "SelmelixGetRequest", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
			await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
			await WriteXmlElementsAsync(writer).ConfigureAwait(false);
			await writer.WriteEndElementAsync().ConfigureAwait(false);
		}

		/// <summary>
		/// The record has no XML attributes, so this returns the completed task without allocating,
		/// keeping the fixed call order in ToXmlAsync.
		/// </summary>
		public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
		{
			return ValueTask.CompletedTask;
		}

		public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
		{
			await writer.SafeWriteStringToElementAsync("name", null, null, Name).ConfigureAwait(false);
		}

		[System.Text.Json.Serialization.JsonPropertyNameAttribute("name")]
		[System.Xml.Serialization.XmlElementAttribute("name")]
		public string? Name { get; init; }
	}
	/// <summary>
	/// JSON read helpers for SelmelixGetRequest, with the same Get/Try and single/array pattern as the
	/// device definition.
	/// </summary>
	public static class SelmelixGetRequestJsonSerializer
	{
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static SelmelixGetRequest GetSelmelixGetRequest(this System.Text.Json.JsonElement element) => new SelmelixGetRequest(element);

		/// <summary>
		/// Both property-name overloads wrap the element-only overload in a lambda, so every JSON
		/// read ends at the internal constructor. Get and Try differ only in which
		/// JsonElementExtensions helper runs.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static SelmelixGetRequest GetSelmelixGetRequest(this System.Text.Json.JsonElement element, string propertyName) => JsonElementExtensions.GetObject(element, propertyName, (i) => i.GetSelmelixGetRequest());

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static SelmelixGetRequest TryGetSelmelixGetRequest(this System.Text.Json.JsonElement element, string propertyName) => JsonElementExtensions.TryGetObject(element, propertyName, (i) => i.GetSelmelixGetRequest());

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static System.Collections.Generic.IReadOnlyList<SelmelixGetRequest> GetSelmelixGetRequestArray(this System.Text.Json.JsonElement element) => JsonElementExtensions.GetObjectArray(element, (i) => i.GetSelmelixGetRequest());

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static System.Collections.Generic.IReadOnlyList<SelmelixGetRequest> GetSelmelixGetRequestArray(this System.Text.Json.JsonElement element, string propertyName) => JsonElementExtensions.GetObjectArray(element, propertyName, (i) => i.GetSelmelixGetRequest());

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static System.Collections.Generic.IReadOnlyList<SelmelixGetRequest> TryGetSelmelixGetRequestArray(this System.Text.Json.JsonElement element, string propertyName) => JsonElementExtensions.TryGetObjectArray(element, propertyName, (i) => i.GetSelmelixGetRequest());

	}
	/// <summary>
	/// XML read helpers for SelmelixGetRequest; the prefix defaults to "ns" and the manager to one
	/// from the element.
	/// </summary>
	public static class SelmelixGetRequestXmlSerializer
	{
		/// <summary>
		/// The ?? operator replaces only null. An explicit empty prefix stays empty, while a null
		/// prefix becomes "ns".
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static SelmelixGetRequest GetSelmelixGetRequestFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => new SelmelixGetRequest(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager());

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static SelmelixGetRequest GetSelmelixGetRequestFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns",nsmgr ?? xmlElement.DefaultNamespaceManager(), GetSelmelixGetRequestFromElement);

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static SelmelixGetRequest TryGetSelmelixGetRequestFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns",nsmgr ?? xmlElement.DefaultNamespaceManager(), GetSelmelixGetRequestFromElement);

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static System.Collections.Generic.IReadOnlyList<SelmelixGetRequest> GetSelmelixGetRequestArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns",nsmgr ?? xmlElement.DefaultNamespaceManager(), GetSelmelixGetRequestFromElement);

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static System.Collections.Generic.IReadOnlyList<SelmelixGetRequest> TryGetSelmelixGetRequestArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns",nsmgr ?? xmlElement.DefaultNamespaceManager(), GetSelmelixGetRequestFromElement);

	}
}

/*
 * A one-field response record holding a RequestStartStopStatus, plus the extension readers that
 * build it from JSON or XML. The constructors read the "status" value, and ToJson and ToXmlAsync
 * write it back out under the same name. ToXmlAsync writes the start element first, then the
 * attributes (none here), then the child elements, and finally the end element. The serializer
 * classes forward to the internal constructors, and their property-name and array forms use the
 * element-level reader as a callback.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;
using Torrinix.Graph;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix
{
	/// <summary>
	/// Response payload that contains the status of a stop phase request
	/// </summary>
	[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "SelmelixStopPhaseResponse")]
	public sealed record class SelmelixStopPhaseResponse
		: ISelmelixStopPhaseResponse, IGraphSerializable, IXmlSerialize, IJsonSerialize
	{
		/// <summary>
		/// Both serializer attributes and every hand-written reader and writer below use the same
		/// name, "status", so a value written by this type reads back through its own constructors.
		/// </summary>
		[XmlElement("status")]
		[JsonPropertyName("status")]
		public RequestStartStopStatus Status { get; init; }

		/// <summary>
		/// Public constructor for building a response in code; the JSON and XML constructors are
		/// internal and are reached through the extension readers.
		/// </summary>
		public SelmelixStopPhaseResponse(RequestStartStopStatus status)
		{
			Status = status;
		}

		/// <summary>
		/// Instantiate an entity from a JSON element
		/// </summary>
		internal SelmelixStopPhaseResponse(JsonElement json)
		{
			// Uses the non-nullable Get reader, so this constructor always tries to produce a
			// Status and has no null branch.
			Status = json.GetRequestStartStopStatus("status");
		}

		/// <summary>
		/// Instantiate an entity from an XML element
		/// </summary>
		internal SelmelixStopPhaseResponse(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
		{
			// Only nsmgr from the caller takes part in this lookup, because the prefix argument is
			// fixed at string.Empty.
			Status = xmlElement.GetRequestStartStopStatusFromElement("status", defaultPrefix: string.Empty, nsmgr: nsmgr);
		}

		/// <summary>
		/// Writes only the "status" property and opens no object of its own, so the caller must
		/// have started the enclosing JSON object before calling this and must close it afterwards.
		/// </summary>
		public void ToJson(Utf8JsonWriter writer)
		{
			writer.WriteStringEnum("status", Status);
		}

		public async ValueTask ToXmlAsync(XmlWriter writer)
		{
			// The local name and namespace match the XmlType attribute on this record; with a null
			// prefix, XmlWriter chooses the prefix or default-namespace declaration for that
			// namespace.
			await writer.WriteStartElementAsync(null, "SelmelixStopPhaseResponse", "urn:ieee:std:2030.5:ns").ConfigureAwait(continueOnCapturedContext: false);
			// Attributes must be written while the start tag is still open, so this call has to
			// come before WriteXmlElementsAsync; any child element written first would close the
			// tag.
			await this.WriteXmlAttributesAsync(writer).ConfigureAwait(continueOnCapturedContext: false);
			await WriteXmlElementsAsync(writer).ConfigureAwait(continueOnCapturedContext: false);
			await writer.WriteEndElementAsync().ConfigureAwait(continueOnCapturedContext: false);
		}

		/// <summary>
		/// The record has no XML attributes, so this returns an already-completed ValueTask without
		/// touching the writer.
		/// </summary>
		public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
		{
			return default(ValueTask);
		}

		public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
		{
			// Writes the enum under "status", the same name the XML constructor reads; the prefix
			// and namespace arguments are passed as null.
			await writer.WriteStringEnumToElementAsync("status", null, null, Status).ConfigureAwait(continueOnCapturedContext: false);
		}
	}
	/// <summary>
	/// JSON extension readers for SelmelixStopPhaseResponse. The Try forms return null for an absent
	/// property, while the Get forms return a value.
	/// </summary>
	public static class SelmelixStopPhaseResponseJsonSerializer
	{
		#region Read From JsonElement
		/// <summary>
		/// Element-level JSON reader; the other readers in this class pass it as their per-object
		/// callback.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static SelmelixStopPhaseResponse GetSelmelixStopPhaseResponse(this JsonElement element) => new SelmelixStopPhaseResponse(element);

		/// <summary>
		/// Looks up propertyName and parses the object found there with the element-level reader.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static SelmelixStopPhaseResponse GetSelmelixStopPhaseResponse(this JsonElement element, string propertyName) =>
			element.GetObject(propertyName, static e => e.GetSelmelixStopPhaseResponse());

		/// <summary>
		/// Nullable variant; the Get form above never returns null.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static SelmelixStopPhaseResponse? TryGetSelmelixStopPhaseResponse(this JsonElement element, string propertyName) =>
			element.TryGetObject(propertyName, static e => e.GetSelmelixStopPhaseResponse());

		/// <summary>
		/// The element itself is the array, and each item is parsed into a response.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<SelmelixStopPhaseResponse> GetSelmelixStopPhaseResponseArray(this JsonElement element) =>
			element.GetObjectArray(static e => e.GetSelmelixStopPhaseResponse());

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<SelmelixStopPhaseResponse> GetSelmelixStopPhaseResponseArray(this JsonElement element, string propertyName) =>
			element.GetObjectArray(propertyName, static e => e.GetSelmelixStopPhaseResponse());

		/// <summary>
		/// Nullable array variant for a named property.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<SelmelixStopPhaseResponse>? TryGetSelmelixStopPhaseResponseArray(this JsonElement element, string propertyName) =>
			element.TryGetObjectArray(propertyName, static e => e.GetSelmelixStopPhaseResponse());
		#endregion
	}
	/// <summary>
	/// XML readers for SelmelixStopPhaseResponse, with prefix and manager defaults that fall back to
	/// "ns" and the IEEE 2030.5 namespace. The constructor ignores the prefix when it reads "status".
	/// </summary>
	public static class SelmelixStopPhaseResponseXmlSerializer
	{
		#region Read From XmlElement
#pragma warning disable CA1305 // Specify IFormatProvider
		/// <summary>
		/// When nsmgr is null, a default manager for "ns" and the IEEE 2030.5 namespace is created
		/// anew on each call. The resolved prefix is passed to the constructor, which does not
		/// apply it to "status".
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static SelmelixStopPhaseResponse GetSelmelixStopPhaseResponseFromElement(this XmlElement xmlElement,
			string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
			=> new SelmelixStopPhaseResponse(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

		/// <summary>
		/// Resolves the defaults once, then lets GetObjectFromElement find the named child and hand
		/// it to the element-level reader.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static SelmelixStopPhaseResponse GetSelmelixStopPhaseResponseFromElement(this XmlElement xmlElement, string propertyName,
			string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
			=> xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixStopPhaseResponseFromElement);

		/// <summary>
		/// Nullable form of the named-child reader, with the same defaults.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static SelmelixStopPhaseResponse? TryGetSelmelixStopPhaseResponseFromElement(this XmlElement xmlElement, string propertyName,
			string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
			=> xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixStopPhaseResponseFromElement);

		/// <summary>
		/// Array of named children, with the prefix and manager resolved before the helper
		/// iterates.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<SelmelixStopPhaseResponse> GetSelmelixStopPhaseResponseArrayFromElement(this XmlElement xmlElement, string propertyName,
			string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
			=> xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixStopPhaseResponseFromElement);

		/// <summary>
		/// Nullable array form; the defaults and callback are the same as in the Get array reader.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<SelmelixStopPhaseResponse>? TryGetSelmelixStopPhaseResponseArrayFromElement(this XmlElement xmlElement, string propertyName,
			string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
			=> xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixStopPhaseResponseFromElement);
#pragma warning restore CA1305 // Specify IFormatProvider
		#endregion
	}
}

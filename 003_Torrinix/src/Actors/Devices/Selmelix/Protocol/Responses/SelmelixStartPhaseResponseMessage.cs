/*
 * Wraps the reply to a Selmelix start-phase request as a sealed record on the shared response
 * base, with JSON extension readers alongside. Instances are built from a request plus its
 * RequestException through ForException, or read from JSON or XML. When read, this type extracts
 * only the typed "result" and the base reads every other field. Output, printing, hashing and
 * equality all defer to the base, and this type adds its element name, namespace and type tag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix;
using Torrinix.Messaging;
using Torrinix.Graph;
using Torrinix.Text.Json;
using Torrinix.Actors.Devices.Selmelix.Protocol;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.Responses;

[XmlType("SelmelixStartPhaseResponseMessage", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record SelmelixStartPhaseResponseMessage
	: ResponseMessage<ISelmelixStartPhaseResponse>
	, ISelmelixStartPhaseResponseMessage
{
	/// <summary>
	/// Names this sealed type as the record's equality contract, so comparisons keyed on the
	/// contract tell it apart from sibling responses on the same base.
	/// </summary>
	protected override Type EqualityContract => typeof(SelmelixStartPhaseResponseMessage);
	private SelmelixStartPhaseResponseMessage(IRequestMessage request, RequestException error)
		: base(request, error) { }
	/// <summary>
	/// Error path: the reply carries the originating request and the exception in place of a
	/// result, and this factory is the only public way to reach the private constructor above.
	/// </summary>
	public static SelmelixStartPhaseResponseMessage ForException(RequestMessage request, RequestException e)
		=> new SelmelixStartPhaseResponseMessage(request, e);

	/// <summary>
	/// The whole element also goes to the base, so its shared fields come from the same JSON object
	/// that holds "result".
	/// </summary>
	internal SelmelixStartPhaseResponseMessage(JsonElement json)
		: base(json.TryGetSelmelixStartPhaseResponse("result"), json)
	{}

	
	/// <summary>
	/// The result is looked up with defaultPrefix, the same prefix the base gets
	/// for its own fields.
	/// </summary>
	internal SelmelixStartPhaseResponseMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
		: base(xmlElement.TryGetSelmelixStartPhaseResponseFromElement("result", defaultPrefix, nsmgr), xmlElement, defaultPrefix, nsmgr)
	{}

	public override void ToJson(Utf8JsonWriter writer)
		=> base.ToJson(writer);

	public override async ValueTask ToXmlAsync(XmlWriter writer)
	{
		await writer.WriteStartElementAsync(null, "SelmelixStartPhaseResponseMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
		// Attributes must be written before child content, because an XmlWriter cannot add
		// attributes to an element once its content has started.
		await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
		await WriteXmlElementsAsync(writer).ConfigureAwait(false);
		await writer.WriteEndElementAsync().ConfigureAwait(false);
	}

	/// <summary>
	/// Constant discriminator exposed as "_t" to both JSON and XML attribute-driven serialization;
	/// every instance reports the same value.
	/// </summary>
	[JsonPropertyName("_t")]
	[XmlElement("_t")]
	public override string Type => "Actors/Devices/Selmelix/Protocol/Responses/SelmelixStartPhase";

	/// <summary>
	/// Mirrors record formatting, e.g. "SelmelixStartPhaseResponseMessage { X = 1 }"; when
	/// PrintMembers adds nothing this gives "SelmelixStartPhaseResponseMessage { }".
	/// </summary>
	public override string ToString()
	{
		var builder = new StringBuilder();
		builder.Append("SelmelixStartPhaseResponseMessage");
		builder.Append(" { ");
		if (PrintMembers(builder))
		{
			// Separates the last printed member from the closing brace; with no members, the " { "
			// already supplies that space.
			builder.Append(' ');
		}

		builder.Append('}');
		return builder.ToString();
	}

	protected override bool PrintMembers(StringBuilder builder)
		=> base.PrintMembers(builder);

	public override int GetHashCode()
		=> base.GetHashCode();

	/// <summary>
	/// The same instance returns true at once; otherwise the comparison falls to the base record.
	/// </summary>
	public bool Equals(SelmelixStartPhaseResponseMessage? other)
		=> ReferenceEquals(this, other) || base.Equals(other);
	/// <summary>
	/// Copy constructor used by record cloning, such as with-expressions; it copies through the
	/// base only, since this type declares no fields of its own.
	/// </summary>
	private SelmelixStartPhaseResponseMessage(SelmelixStartPhaseResponseMessage original) : base(original)
	{}

	}

/// <summary>
/// JSON readers for SelmelixStartPhaseResponseMessage built on the shared Get/TryGet helpers.
/// </summary>
public static class SelmelixStartPhaseResponseMessageJsonSerializer
{
	/// <summary>
	/// Builds the message straight from the element; every other reader in this class passes this
	/// method as its per-item callback.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static SelmelixStartPhaseResponseMessage GetSelmelixStartPhaseResponseMessage(this JsonElement element)
		=> new SelmelixStartPhaseResponseMessage(element);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static SelmelixStartPhaseResponseMessage GetSelmelixStartPhaseResponseMessage(this JsonElement element, string propertyName)
		=> element.GetObject(propertyName, GetSelmelixStartPhaseResponseMessage);

	/// <summary>
	/// The Get and TryGet forms differ only in which shared helper handles the named property,
	/// GetObject or TryGetObject.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static SelmelixStartPhaseResponseMessage TryGetSelmelixStartPhaseResponseMessage(this JsonElement element, string propertyName)
		=> element.TryGetObject(propertyName, GetSelmelixStartPhaseResponseMessage);

	/// <summary>
	/// Array forms map each item through the same single-element reader.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<SelmelixStartPhaseResponseMessage> GetSelmelixStartPhaseResponseMessageArray(this JsonElement element)
		=> element.GetObjectArray(GetSelmelixStartPhaseResponseMessage);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<SelmelixStartPhaseResponseMessage> GetSelmelixStartPhaseResponseMessageArray(this JsonElement element, string propertyName)
		=> element.GetObjectArray(propertyName, GetSelmelixStartPhaseResponseMessage);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<SelmelixStartPhaseResponseMessage>? TryGetSelmelixStartPhaseResponseMessageArray(this JsonElement element, string propertyName)
		=> element.TryGetObjectArray(propertyName, GetSelmelixStartPhaseResponseMessage);
}

/*
 * Represents the answer to a Selmelix transaction-event request as a sealed record on the generic
 * response base, with JSON extension readers alongside. It is built for a failed request from the
 * request and its RequestException, or read from JSON or XML. When read, it picks out the typed
 * "result" and leaves every other field to the base. Serialization, text, hashing and equality go
 * through the base, and this type contributes its XML element name and namespace, its record name
 * and its "_t" tag.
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

[XmlType("SelmelixTransactionEventResponseMessage", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record SelmelixTransactionEventResponseMessage
	: ResponseMessage<ISelmelixTransactionEventResponse>
	, ISelmelixTransactionEventResponseMessage
{
	/// <summary>
	/// Equality contract naming this exact sealed type, which keeps contract-based comparisons from
	/// matching other responses that share the base.
	/// </summary>
	protected override Type EqualityContract => typeof(SelmelixTransactionEventResponseMessage);
	/// <summary>
	/// Private error constructor; ForException below is the only public route to it.
	/// </summary>
	private SelmelixTransactionEventResponseMessage(IRequestMessage request, RequestException error)
		: base(request, error) { }
	public static SelmelixTransactionEventResponseMessage ForException(RequestMessage request, RequestException e)
		=> new SelmelixTransactionEventResponseMessage(request, e);

	/// <summary>
	/// The typed result is read from the "result" property, while the same element gives the base
	/// its shared fields.
	/// </summary>
	internal SelmelixTransactionEventResponseMessage(JsonElement json)
		: base(json.TryGetSelmelixTransactionEventResponse("result"), json)
	{}

	
	/// <summary>
	/// XML reader: the result comes from a child named "result", resolved with the supplied
	/// manager, and the caller's prefix and manager also go to the base.
	/// </summary>
	internal SelmelixTransactionEventResponseMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
		: base(xmlElement.TryGetSelmelixTransactionEventResponseFromElement("result", "", nsmgr), xmlElement, defaultPrefix, nsmgr)
	{}

	/// <summary>
	/// Adds nothing to the JSON that the base writes.
	/// </summary>
	public override void ToJson(Utf8JsonWriter writer)
		=> base.ToJson(writer);

	public override async ValueTask ToXmlAsync(XmlWriter writer)
	{
		// A null prefix lets the writer reuse a prefix already bound to the 2030.5 namespace or
		// declare that namespace as the default.
		await writer.WriteStartElementAsync(null, "SelmelixTransactionEventResponseMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
		await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
		// Child elements follow the attributes; swapping these two calls would fail, because
		// attributes cannot follow content.
		await WriteXmlElementsAsync(writer).ConfigureAwait(false);
		await writer.WriteEndElementAsync().ConfigureAwait(false);
	}

	[JsonPropertyName("_t")]
	[XmlElement("_t")]
	public override string Type => "Actors/Devices/Selmelix/Protocol/Responses/SelmelixTransactionEvent";

	/// <summary>
	/// Record-style text, e.g. "SelmelixTransactionEventResponseMessage { }" when no members print.
	/// </summary>
	public override string ToString()
	{
		var builder = new StringBuilder();
		builder.Append("SelmelixTransactionEventResponseMessage");
		builder.Append(" { ");
		if (PrintMembers(builder))
		{
			// Puts a space before the closing brace, giving for example
			// "SelmelixTransactionEventResponseMessage { A = 1 }" when members print.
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
	/// The identity check short-circuits; any other case is decided by the base record's equality.
	/// </summary>
	public bool Equals(SelmelixTransactionEventResponseMessage? other)
		=> ReferenceEquals(this, other) || base.Equals(other);
	/// <summary>
	/// Copy constructor used when the record is cloned; the base copies all state, since this type
	/// declares no fields.
	/// </summary>
	private SelmelixTransactionEventResponseMessage(SelmelixTransactionEventResponseMessage original) : base(original)
	{}

	}

/// <summary>
/// JSON readers for SelmelixTransactionEventResponseMessage.
/// </summary>
public static class SelmelixTransactionEventResponseMessageJsonSerializer
{
	/// <summary>
	/// Single-element reader, also passed as the per-item callback by every other method here.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static SelmelixTransactionEventResponseMessage GetSelmelixTransactionEventResponseMessage(this JsonElement element)
		=> new SelmelixTransactionEventResponseMessage(element);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static SelmelixTransactionEventResponseMessage GetSelmelixTransactionEventResponseMessage(this JsonElement element, string propertyName)
		=> element.GetObject(propertyName, GetSelmelixTransactionEventResponseMessage);

	/// <summary>
	/// Differs from the Get overload above only in delegating to TryGetObject instead of GetObject.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static SelmelixTransactionEventResponseMessage TryGetSelmelixTransactionEventResponseMessage(this JsonElement element, string propertyName)
		=> element.TryGetObject(propertyName, GetSelmelixTransactionEventResponseMessage);

	/// <summary>
	/// Array readers map each item through the single-element reader.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<SelmelixTransactionEventResponseMessage> GetSelmelixTransactionEventResponseMessageArray(this JsonElement element)
		=> element.GetObjectArray(GetSelmelixTransactionEventResponseMessage);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<SelmelixTransactionEventResponseMessage> GetSelmelixTransactionEventResponseMessageArray(this JsonElement element, string propertyName)
		=> element.GetObjectArray(propertyName, GetSelmelixTransactionEventResponseMessage);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<SelmelixTransactionEventResponseMessage>? TryGetSelmelixTransactionEventResponseMessageArray(this JsonElement element, string propertyName)
		=> element.TryGetObjectArray(propertyName, GetSelmelixTransactionEventResponseMessage);
}

/*
 * Represents the reply to a RequestStartTransaction request and converts it between objects, JSON
 * and XML. Internal constructors read incoming JSON or XML: they take the result property through
 * the RequestStartTransactionResponse serializers and pass it, with the source, to the
 * ResponseMessage base. Error replies take the ForException route instead. Output, printing,
 * hashing and equality are left to the base, with this type adding its element name, namespace and
 * _t value. The JSON serializer class wraps the JSON constructor as extension methods on
 * JsonElement.
 */
#pragma warning disable IDE0037
#pragma warning disable IDE1006
#pragma warning disable CS0472
#pragma warning disable CS8618
#nullable enable

using Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Responses;
using Torrinix.Graph;
using Torrinix.Messaging;
using Torrinix.Text.Json;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Responses;

/// <summary>
/// The XmlType name and namespace match the element that ToXmlAsync writes.
/// </summary>
[XmlType("RequestStartTransactionResponseMessage", Namespace="urn:ieee:std:2030.5:ns")]
public sealed record RequestStartTransactionResponseMessage : ResponseMessage<IRequestStartTransactionResponse>, IRequestStartTransactionResponseMessage
{
	protected override Type EqualityContract => typeof(RequestStartTransactionResponseMessage);

	/// <summary>
	/// Private, so error replies are made only through ForException.
	/// </summary>
	private RequestStartTransactionResponseMessage(IRequestMessage request, RequestException error)
	: base(request, error)
	{
	}

	public static RequestStartTransactionResponseMessage ForException(RequestMessage request, RequestException e)
	{
		return new RequestStartTransactionResponseMessage(request, e);
	}

	/// <summary>
	/// TryGetRequestStartTransactionResponse may return null for the result property. The ! only
	/// quiets the compiler, so that value reaches the base unchecked.
	/// </summary>
	internal RequestStartTransactionResponseMessage(JsonElement json)
	: base(RequestStartTransactionResponseJsonSerializer.TryGetRequestStartTransactionResponse(json, "result")!, json)
	{
	}
	/// <summary>
	/// The payload is read with defaultPrefix, and the base also receives defaultPrefix for its
	/// own fields.
	/// </summary>
	internal RequestStartTransactionResponseMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
	: base(RequestStartTransactionResponseXmlSerializer.TryGetRequestStartTransactionResponseFromElement(xmlElement, "result", defaultPrefix, nsmgr)!, xmlElement, defaultPrefix, nsmgr)
	{
	}

	public override void ToJson(Utf8JsonWriter writer)
	{
		// Writes only what the base writes; this type adds no JSON fields of its own.
		base.ToJson(writer);
	}

	public override async ValueTask ToXmlAsync(XmlWriter writer)
	{
		// Attributes must follow the start element and come before child elements, since an
		// XmlWriter rejects attributes once content has begun.
		await writer.WriteStartElementAsync(null, "RequestStartTransactionResponseMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
		await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
		await WriteXmlElementsAsync(writer).ConfigureAwait(false);
		await writer.WriteEndElementAsync().ConfigureAwait(false);
	}

	/// <summary>
	/// A fixed discriminator, written as _t in both JSON and XML, that names this response type.
	/// </summary>
	[XmlElement("_t")]
	[JsonPropertyName("_t")]
	public override string Type => "Actors/Devices/Selmelix/Protocol/OCPP/Responses/RequestStartTransaction";

	public override string ToString()
	{
		var builder = new StringBuilder();

		builder.Append("RequestStartTransactionResponseMessage");
		builder.Append(" { ");
		// With no printable members the output is RequestStartTransactionResponseMessage { }; with
		// members it is RequestStartTransactionResponseMessage { A = 1 }.
		if (PrintMembers(builder))
		{
			builder.Append(' ');
		}
		builder.Append('}');

		return builder.ToString();
	}

	protected override bool PrintMembers(StringBuilder builder)
	{
		return base.PrintMembers(builder);
	}

	public override int GetHashCode()
	{
		return base.GetHashCode();
	}

	public bool Equals(RequestStartTransactionResponseMessage? other)
	{
		// Returns true at once for the same object; otherwise the base comparison decides.
		return ReferenceEquals(this, other) || base.Equals(other);
	}

	/// <summary>
	/// Private copy constructor used by with expressions; private is allowed because the record is
	/// sealed.
	/// </summary>
	private RequestStartTransactionResponseMessage(RequestStartTransactionResponseMessage original) : base(original) {}
}

public static class RequestStartTransactionResponseMessageJsonSerializer
{
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static RequestStartTransactionResponseMessage GetRequestStartTransactionResponseMessage(this JsonElement element) => new (element);

	/// <summary>
	/// The static lambda cannot capture state. Each property value found is turned into a message
	/// by the parameterless overload above.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static RequestStartTransactionResponseMessage GetRequestStartTransactionResponseMessage(this JsonElement element, string propertyName) => element.GetObject(propertyName, static element => element.GetRequestStartTransactionResponseMessage())!;

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static RequestStartTransactionResponseMessage? TryGetRequestStartTransactionResponseMessage(this JsonElement element, string propertyName) => element.TryGetObject(propertyName, static element => element.GetRequestStartTransactionResponseMessage());

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<RequestStartTransactionResponseMessage>? GetRequestStartTransactionResponseMessageArray(this JsonElement element) => element.GetObjectArray(static element => element.GetRequestStartTransactionResponseMessage());

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<RequestStartTransactionResponseMessage>? GetRequestStartTransactionResponseMessageArray(this JsonElement element, string propertyName) => element.GetObjectArray(propertyName, static element => element.GetRequestStartTransactionResponseMessage());

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<RequestStartTransactionResponseMessage>? TryGetRequestStartTransactionResponseMessageArray(this JsonElement element, string propertyName) => element.TryGetObjectArray(propertyName, static element => element.GetRequestStartTransactionResponseMessage());
}

#pragma warning restore IDE0037
#pragma warning restore IDE1006
#pragma warning restore CS0472
#pragma warning restore CS8618
#nullable restore

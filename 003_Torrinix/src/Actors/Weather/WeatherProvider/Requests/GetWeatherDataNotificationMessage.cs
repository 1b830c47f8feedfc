using Torrinix.Messaging;
using System;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Weather.WeatherProvider.Requests;

/// <summary>
/// Holds a notification of a message request/response.
/// </summary>
[XmlType(TypeName = "GetWeatherDataNotificationMessage", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record GetWeatherDataNotificationMessage : NotificationMessage, IEquatable<GetWeatherDataNotificationMessage>
{
	/// <summary>
	/// Creates a new instance of the <see cref="GetWeatherDataNotificationMessage"/>.
	/// </summary>
	/// <param name="request">The message containing the request.</param>
	/// <param name="response">The message containing the response.</param>
	/// <param name="targetActorId">The id of the target actor.</param>
	public GetWeatherDataNotificationMessage(IGetWeatherDataRequestMessage request, IResponseMessage response, Guid targetActorId)
		: base(request, response, targetActorId)
	{
	}

	/// <summary>
	/// Creates a new instance of the <see cref="GetWeatherDataNotificationMessage"/>.
	/// </summary>
	/// <param name="json">A JsonElement representing the request/response notification.</param>
	internal GetWeatherDataNotificationMessage(JsonElement json) : base(json)
	{
	}

	/// <summary>
	/// Creates a new instance of the <see cref="GetWeatherDataNotificationMessage"/>.
	/// </summary>
	/// <param name="xmlElement">The xmlElement containing the message.</param>
	/// <param name="defaultPrefix">The default prefix to use while reading.</param>
	/// <param name="nsmgr">The NamespaceManager containing namespace mappings.</param>
	internal GetWeatherDataNotificationMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(xmlElement, defaultPrefix, nsmgr)
	{
	}

	/// <summary>
	/// Writes the API message to the given writer using JSON encoding.
	/// </summary>
	/// <param name="writer">JSON writer to use while serializing.</param>
	public override void ToJson(Utf8JsonWriter writer) => base.ToJson(writer);

	/// <summary>
	/// Writes the API message to the given writer using XML encoding.
	/// </summary>
	/// <param name="writer">XML writer to use while serializing.</param>
	public override async ValueTask ToXmlAsync(XmlWriter writer)
	{
		// A null prefix lets the writer pick or reuse a prefix bound to the protocol namespace, so
		// the element name is always qualified by that namespace.
		await writer.WriteStartElementAsync(null, "GetWeatherDataNotificationMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
		// Attributes must be written before any child content, because XmlWriter accepts
		// attributes only while the start tag is still open.
		await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
		await WriteXmlElementsAsync(writer).ConfigureAwait(false);
		// Closing the element here keeps the writer positioned for the caller's next sibling
		// element.
		await writer.WriteEndElementAsync().ConfigureAwait(false);
	}

	/// <summary>
	/// Type of notification.
	/// </summary>
	[JsonPropertyName("_rt")]
#pragma warning disable IDE0079
#pragma warning disable CA1721
	[XmlElement("_rt")]
#pragma warning restore CA1721
#pragma warning restore IDE0079
#pragma warning disable CA1720
	public override string RequestType => "Actors/Weather/WeatherProvider/Requests/GetWeatherData";
#pragma warning restore CA1720

	/// <inheritdoc/>
	public override string ToString()
	{
		// This matches the record-style text format, but with this type's name, e.g.
		// "GetWeatherDataNotificationMessage { A = 1 }".
		StringBuilder builder = new StringBuilder();
		builder.Append("GetWeatherDataNotificationMessage");
		builder.Append(" { ");
		// PrintMembers returns true only when it wrote at least one member. The extra space is
		// then added before the closing brace, so an empty message prints as
		// "GetWeatherDataNotificationMessage { }".
		if (PrintMembers(builder))
		{
			builder.Append(' ');
		}
		builder.Append('}');
		return builder.ToString();
	}

	/// <inheritdoc/>
	protected override bool PrintMembers(StringBuilder builder) => base.PrintMembers(builder);

	/// <inheritdoc/>
	public override int GetHashCode() => base.GetHashCode();

	/// <inheritdoc/>
	public bool Equals(GetWeatherDataNotificationMessage other) => ReferenceEquals(this, other) || base.Equals(other);
}

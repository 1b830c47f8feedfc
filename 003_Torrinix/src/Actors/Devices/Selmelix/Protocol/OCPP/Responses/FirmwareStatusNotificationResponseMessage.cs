/*
 * Response message for a firmware status notification request, built from a request and its error,
 * from a JSON element or from an XML element. It is written back out as JSON, or as XML in the
 * "urn:ieee:std:2030.5:ns" namespace. The typed payload is read from the "result" member and
 * handed, together with the raw input, to the ResponseMessage base. That base holds the shared
 * state and supplies the JSON output, the XML attribute and element writers, member printing,
 * hashing and equality. The static serializer class turns JSON elements, named properties and
 * arrays into instances by passing the JSON constructor to generic helpers.
 */
namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Responses;

using Messaging;
using Graph;
using System.Xml;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using Text.Json;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;

[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "FirmwareStatusNotificationResponseMessage")]
public sealed record FirmwareStatusNotificationResponseMessage : ResponseMessage<IFirmwareStatusNotificationResponse>, IFirmwareStatusNotificationResponseMessage
{
	/// <summary>
	/// Reports this exact type, so that record equality can tell this record apart from other
	/// ResponseMessage records with the same base data.
	/// </summary>
	protected override Type EqualityContract => typeof(FirmwareStatusNotificationResponseMessage);

	private FirmwareStatusNotificationResponseMessage(IRequestMessage request, RequestException error)
		: base(request, error)
	{}

	/// <summary>
	/// Public route to the private error constructor. It accepts a RequestMessage, which the
	/// constructor takes as IRequestMessage.
	/// </summary>
	public static FirmwareStatusNotificationResponseMessage ForException(RequestMessage request, RequestException e)
		=> new(request, e);

	internal FirmwareStatusNotificationResponseMessage(JsonElement json)
		: base(json.TryGetFirmwareStatusNotificationResponse("result"), json)
	{}

	/// <summary>
	/// The "result" child is looked up with an empty prefix, while defaultPrefix and nsmgr go
	/// unchanged to the base.
	/// </summary>
	internal FirmwareStatusNotificationResponseMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
		: base(xmlElement.TryGetFirmwareStatusNotificationResponseFromElement("result", "", nsmgr), xmlElement, defaultPrefix, nsmgr)
	{}

	public override void ToJson(Utf8JsonWriter writer)
	{
		base.ToJson(writer);
	}

	public override async ValueTask ToXmlAsync(XmlWriter writer)
	{
		await writer.WriteStartElementAsync(null, "FirmwareStatusNotificationResponseMessage", "urn:ieee:std:2030.5:ns")
			.ConfigureAwait(false);
		// Attributes are written before child elements because XmlWriter accepts attributes only
		// while the start tag is still open.
		await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
		await WriteXmlElementsAsync(writer).ConfigureAwait(false);
		await writer.WriteEndElementAsync().ConfigureAwait(false);
	}

	[JsonPropertyName("_t")]
	[XmlElement("_t")]
	public override string Type => "Actors/Devices/Selmelix/Protocol/OCPP/Responses/FirmwareStatusNotification";


	/// <summary>
	/// Builds record-style text with this type's name. When PrintMembers writes nothing the result
	/// is "FirmwareStatusNotificationResponseMessage { }", and otherwise a space is added before
	/// the closing brace.
	/// </summary>
	public override string ToString()
	{
		StringBuilder stringBuilder = new();
		stringBuilder.Append("FirmwareStatusNotificationResponseMessage");
		stringBuilder.Append(" { ");
		if(PrintMembers(stringBuilder))
		{
			stringBuilder.Append(' ');
		}
		stringBuilder.Append('}');
		return stringBuilder.ToString();
	}

	protected override bool PrintMembers(StringBuilder builder)
	{
		return base.PrintMembers(builder);
	}

	public override int GetHashCode() => base.GetHashCode();

	/// <summary>
	/// Reference equality gives a quick true; otherwise the base comparison decides, including when
	/// the argument is null.
	/// </summary>
	public bool Equals(FirmwareStatusNotificationResponseMessage? other)
		=> ReferenceEquals(this, other) || base.Equals(other);
}

public static class FirmwareStatusNotificationResponseMessageJsonSerializer
{
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static FirmwareStatusNotificationResponseMessage GetFirmwareStatusNotificationResponseMessage(this JsonElement element)
		=> new(element);

	/// <summary>
	/// Passes the element-only overload as the factory that the generic helper uses to build the
	/// instance.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static FirmwareStatusNotificationResponseMessage GetFirmwareStatusNotificationResponseMessage(this JsonElement element, string propertyName)
		=> Text.Json.JsonElementExtensions.GetObject<FirmwareStatusNotificationResponseMessage>(element, propertyName, GetFirmwareStatusNotificationResponseMessage);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static FirmwareStatusNotificationResponseMessage? TryGetFirmwareStatusNotificationResponseMessage(this JsonElement element, string propertyName)
		=> Text.Json.JsonElementExtensions.TryGetObject<FirmwareStatusNotificationResponseMessage>(element, propertyName, GetFirmwareStatusNotificationResponseMessage);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<FirmwareStatusNotificationResponseMessage> GetFirmwareStatusNotificationResponseMessageArray(this JsonElement element)
		=> Text.Json.JsonElementExtensions.GetObjectArray<FirmwareStatusNotificationResponseMessage>(element, GetFirmwareStatusNotificationResponseMessage);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<FirmwareStatusNotificationResponseMessage> GetFirmwareStatusNotificationResponseMessageArray(this JsonElement element, string propertyName)
		=> Text.Json.JsonElementExtensions.GetObjectArray<FirmwareStatusNotificationResponseMessage>(element, propertyName, GetFirmwareStatusNotificationResponseMessage);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<FirmwareStatusNotificationResponseMessage>? TryGetFirmwareStatusNotificationResponseMessageArray(this JsonElement element, string propertyName)
		=> Text.Json.JsonElementExtensions.TryGetObjectArray<FirmwareStatusNotificationResponseMessage>(element, propertyName, GetFirmwareStatusNotificationResponseMessage);
}

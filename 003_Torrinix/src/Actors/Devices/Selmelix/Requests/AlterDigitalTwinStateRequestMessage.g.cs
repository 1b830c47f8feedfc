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
using Torrinix.Actors.Devices.Selmelix.Requests;
using Torrinix.Actors.Devices.Requests;
using Torrinix.Messaging;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Requests;

[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "AlterDigitalTwinStateRequestMessage")]
public sealed record AlterDigitalTwinStateRequestMessage : DeviceRequestMessage<IAlterDigitalTwinStateRequest>, IAlterDigitalTwinStateRequestMessage, IEquatable<global::Torrinix.Actors.Devices.Selmelix.Requests.AlterDigitalTwinStateRequestMessage>
{
	protected override Type EqualityContract => typeof(AlterDigitalTwinStateRequestMessage);
    public AlterDigitalTwinStateRequestMessage(Torrinix.Messaging.IMessage correlation, Guid actorId, IAlterDigitalTwinStateRequest request, RequestSource? source = null) : base(correlation, actorId, request, source)
    { }
    
	internal AlterDigitalTwinStateRequestMessage(JsonElement json) : base(json.GetAlterDigitalTwinStateRequest("request"), json)
	{
	}

	internal AlterDigitalTwinStateRequestMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(xmlElement.GetAlterDigitalTwinStateRequestFromElement("request", "", nsmgr), xmlElement, defaultPrefix, nsmgr)
	{
	}

	public override void ToJson(Utf8JsonWriter writer)
	{
		base.ToJson(writer);
	}

	public override async ValueTask ToXmlAsync(XmlWriter writer)
	{
		await writer.WriteStartElementAsync(null, "AlterDigitalTwinStateRequestMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
		await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
		await WriteXmlElementsAsync(writer).ConfigureAwait(false);
		await writer.WriteEndElementAsync().ConfigureAwait(false);
	}

	/// <inheritdoc />
	[XmlElement("_t")]
	[JsonPropertyName("_t")]
	public override string Type => "Actors/Devices/Selmelix/Requests/AlterDigitalTwinState";


	protected internal override NotificationMessage ToNotification(IResponseMessage response, Guid targetActorId) => new AlterDigitalTwinStateNotificationMessage(this, response, targetActorId);

	public override string ToString()
	{
		StringBuilder stringBuilder = new StringBuilder();
		stringBuilder.Append("AlterDigitalTwinStateRequestMessage");
		stringBuilder.Append(" { ");
		if (PrintMembers(stringBuilder))
		{
			stringBuilder.Append(' ');
		}
		stringBuilder.Append('}');
		return stringBuilder.ToString();
	}

	protected override bool PrintMembers(StringBuilder builder) => base.PrintMembers(builder);

	public override int GetHashCode() => base.GetHashCode();

	public bool Equals(global::Torrinix.Actors.Devices.Selmelix.Requests.AlterDigitalTwinStateRequestMessage? other) => (object)this == other || base.Equals(other);

	private AlterDigitalTwinStateRequestMessage(AlterDigitalTwinStateRequestMessage original) : base(original)
	{
	}
}

public static class AlterDigitalTwinStateRequestMessageJsonSerializer
{
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static global::Torrinix.Actors.Devices.Selmelix.Requests.AlterDigitalTwinStateRequestMessage GetAlterDigitalTwinStateRequestMessage(this JsonElement element) => new (element);
    
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static global::Torrinix.Actors.Devices.Selmelix.Requests.AlterDigitalTwinStateRequestMessage GetAlterDigitalTwinStateRequestMessage(this JsonElement element, string propertyName) => element.GetObject(propertyName, GetAlterDigitalTwinStateRequestMessage);
	
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static global::Torrinix.Actors.Devices.Selmelix.Requests.AlterDigitalTwinStateRequestMessage TryGetAlterDigitalTwinStateRequestMessage(this JsonElement element, string propertyName) => element.TryGetObject(propertyName, GetAlterDigitalTwinStateRequestMessage);
    
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<global::Torrinix.Actors.Devices.Selmelix.Requests.AlterDigitalTwinStateRequestMessage> GetAlterDigitalTwinStateRequestMessageArray(this JsonElement element) => element.GetObjectArray(GetAlterDigitalTwinStateRequestMessage);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<global::Torrinix.Actors.Devices.Selmelix.Requests.AlterDigitalTwinStateRequestMessage> GetAlterDigitalTwinStateRequestMessageArray(this JsonElement element, string propertyName) => element.GetObjectArray(propertyName, GetAlterDigitalTwinStateRequestMessage);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<global::Torrinix.Actors.Devices.Selmelix.Requests.AlterDigitalTwinStateRequestMessage> TryGetAlterDigitalTwinStateRequestMessageArray(this JsonElement element, string propertyName) => element.TryGetObjectArray(propertyName, GetAlterDigitalTwinStateRequestMessage);
	
}

public static class AlterDigitalTwinStateRequestMessageXmlSerializer
{
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static global::Torrinix.Actors.Devices.Selmelix.Requests.AlterDigitalTwinStateRequestMessage GetAlterDigitalTwinStateRequestMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
		new (xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
	
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static global::Torrinix.Actors.Devices.Selmelix.Requests.AlterDigitalTwinStateRequestMessage? GetAlterDigitalTwinStateRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
		xmlElement.GetObjectFromElement<global::Torrinix.Actors.Devices.Selmelix.Requests.AlterDigitalTwinStateRequestMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAlterDigitalTwinStateRequestMessageFromElement);
	
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static global::Torrinix.Actors.Devices.Selmelix.Requests.AlterDigitalTwinStateRequestMessage? TryGetAlterDigitalTwinStateRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
		xmlElement.TryGetObjectFromElement<global::Torrinix.Actors.Devices.Selmelix.Requests.AlterDigitalTwinStateRequestMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAlterDigitalTwinStateRequestMessageFromElement);
	
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<global::Torrinix.Actors.Devices.Selmelix.Requests.AlterDigitalTwinStateRequestMessage> GetAlterDigitalTwinStateRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
		xmlElement.GetObjectArrayFromElement<global::Torrinix.Actors.Devices.Selmelix.Requests.AlterDigitalTwinStateRequestMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAlterDigitalTwinStateRequestMessageFromElement);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<global::Torrinix.Actors.Devices.Selmelix.Requests.AlterDigitalTwinStateRequestMessage> TryGetAlterDigitalTwinStateRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
		xmlElement.TryGetObjectArrayFromElement<global::Torrinix.Actors.Devices.Selmelix.Requests.AlterDigitalTwinStateRequestMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAlterDigitalTwinStateRequestMessageFromElement);
}

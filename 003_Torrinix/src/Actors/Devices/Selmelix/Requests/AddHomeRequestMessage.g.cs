using Torrinix.Actors.Devices.Home;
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

namespace Torrinix.Actors.Devices.Selmelix.Requests;

/// <summary>
/// All knowledge of an Actor's request message JSON serialization and deserialization should be found here.
/// </summary>
[XmlType("AddHomeRequestMessage", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record AddHomeRequestMessage : RequestMessage<Home.IHomeDefinition>, IAddHomeRequestMessage, IEquatable<AddHomeRequestMessage> {
	protected override Type? EqualityContract => typeof(AddHomeRequestMessage);
	public AddHomeRequestMessage(IMessage correlation, Guid actorId, Home.IHomeDefinition request, RequestSource? source = default) : base(correlation, actorId, request, source) { }

	internal AddHomeRequestMessage(JsonElement json) : base(json.GetHomeDefinition("request"), json) {}

	internal AddHomeRequestMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(xmlElement.GetHomeDefinitionFromElement("request", "", nsmgr), xmlElement, defaultPrefix, nsmgr) {}

	/// <inheritdoc/>
	public override void ToJson(Utf8JsonWriter writer) {
		base.ToJson(writer);
	}

	/// <inheritdoc/>
	public override async ValueTask ToXmlAsync(XmlWriter writer) {
		await writer.WriteStartElementAsync(null, "AddHomeRequestMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
		await this.WriteXmlAttributesAsync(writer).ConfigureAwait(false);
		await this.WriteXmlElementsAsync(writer).ConfigureAwait(false);
		await writer.WriteEndElementAsync().ConfigureAwait(false);
	}

	[JsonPropertyName("_t"), XmlElement("_t")]
	public override string Type => "Actors/Devices/Selmelix/Requests/AddHome";

	/// <inheritdoc/>
	protected internal override NotificationMessage ToNotification(IResponseMessage response, Guid targetActorId) =>
		new AddHomeNotificationMessage((IAddHomeRequestMessage)this, response, targetActorId);


	/// <inheritdoc/>
	public override string ToString() {
		var builder = new StringBuilder();
		builder.Append("AddHomeRequestMessage");
		builder.Append(" { ");
		if (PrintMembers(builder)) {
			builder.Append(' ');
		}
		builder.Append('}');
		return builder.ToString();
	}

	protected override bool PrintMembers(StringBuilder builder) {
		return base.PrintMembers(builder);
	}

	/// <inheritdoc/>
	public override int GetHashCode() => base.GetHashCode();

	/// <inheritdoc/>
	public bool Equals(AddHomeRequestMessage? other) => ReferenceEquals(this, other) || base.Equals(other);

	private AddHomeRequestMessage(AddHomeRequestMessage original) : base(original) {}
}

/// <summary>
/// JSON Serialization for rt = "Actors/Devices/Selmelix/Requests/AddHome"
/// </summary>
public static class AddHomeRequestMessageJsonSerializer {
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddHomeRequestMessage GetAddHomeRequestMessage(this JsonElement element) => new(element);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddHomeRequestMessage GetAddHomeRequestMessage(this JsonElement element, string propertyName) => element.GetObject(propertyName, GetAddHomeRequestMessage);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static AddHomeRequestMessage? TryGetAddHomeRequestMessage(this JsonElement element, string propertyName) => element.TryGetObject(propertyName, GetAddHomeRequestMessage);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<AddHomeRequestMessage> GetAddHomeRequestMessageArray(this JsonElement element) => element.GetObjectArray(GetAddHomeRequestMessage)!;

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddHomeRequestMessage> GetAddHomeRequestMessageArray(this JsonElement element, string propertyName) => element.GetObjectArray(propertyName, GetAddHomeRequestMessage)!;

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddHomeRequestMessage>? TryGetAddHomeRequestMessageArray(this JsonElement element, string propertyName) => element.TryGetObjectArray(propertyName, GetAddHomeRequestMessage);
}


/// <summary>
/// XML Serialization for rt = "Actors/Devices/Selmelix/Requests/AddHome" 
/// </summary>
public static class AddHomeRequestMessageXmlSerializer {
    private const string DefaultPrefix = "ns";
    private const string DefaultNamespace = "urn:ieee:std:2030.5:ns";

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddHomeRequestMessage GetAddHomeRequestMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => new(xmlElement, defaultPrefix ?? DefaultPrefix, nsmgr ?? xmlElement.DefaultNamespaceManager(DefaultPrefix, DefaultNamespace));

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddHomeRequestMessage GetAddHomeRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? DefaultPrefix, nsmgr ?? xmlElement.DefaultNamespaceManager(DefaultPrefix, DefaultNamespace), GetAddHomeRequestMessageFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddHomeRequestMessage? TryGetAddHomeRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? DefaultPrefix, nsmgr ?? xmlElement.DefaultNamespaceManager(DefaultPrefix, DefaultNamespace), GetAddHomeRequestMessageFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddHomeRequestMessage> GetAddHomeRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? DefaultPrefix, nsmgr ?? xmlElement.DefaultNamespaceManager(DefaultPrefix, DefaultNamespace), GetAddHomeRequestMessageFromElement)!;

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddHomeRequestMessage>? TryGetAddHomeRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? DefaultPrefix, nsmgr ?? xmlElement.DefaultNamespaceManager(DefaultPrefix, DefaultNamespace), GetAddHomeRequestMessageFromElement);
}

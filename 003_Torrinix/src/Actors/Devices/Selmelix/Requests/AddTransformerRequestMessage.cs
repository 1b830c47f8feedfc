/*
 * Defines the request message for adding a transformer, with an ITransformerDefinition as its
 * payload, along with the notification produced from it and JSON and XML readers for the request.
 * A request is built either directly or from a JSON or XML element. Those element constructors
 * read the "request" payload themselves and leave all other fields to the base record. Once a
 * response exists, ToNotification turns the request into an AddTransformerNotificationMessage that
 * carries the same payload, the response and a target actor. Neither record declares fields of its
 * own, so equality, hashing and printing come from the base types. Each record overrides only the
 * type identity and its own name.
 */
#pragma warning disable CS1591
namespace Torrinix.Actors.Devices.Selmelix.Requests;

using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;

using Torrinix.Actors.Devices.Transformer;
using Torrinix.Text.Json;

using Messaging;

/// <summary>
/// Request to add a transformer. Because it declares no fields, the state it holds is whatever
/// RequestMessage holds.
/// </summary>
[XmlType(TypeName = "AddTransformerRequestMessage", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record AddTransformerRequestMessage
	: RequestMessage<ITransformerDefinition>, IAddTransformerRequestMessage, IEquatable<AddTransformerRequestMessage>
{
	/// <summary>
	/// Record Equals compares EqualityContract, so a different record type with the same base
	/// values never equals this one.
	/// </summary>
	protected override Type EqualityContract => typeof(AddTransformerRequestMessage);

	public AddTransformerRequestMessage(IMessage correlation, Guid actorId, ITransformerDefinition request, RequestSource? source = default)
		: base(correlation, actorId, request, source) { }

	#region Serialization

	/// <summary>
	/// Reads the "request" property into the definition first, then lets the base read its own
	/// members from the same JSON object.
	/// </summary>
	internal AddTransformerRequestMessage(JsonElement json)
		: base(json.GetTransformerDefinition("request"), json) { }

	/// <summary>
	/// Reads the "request" child element into the definition, then hands the element, prefix and
	/// manager to the base for the remaining members.
	/// </summary>
	internal AddTransformerRequestMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
		: base(xmlElement.GetTransformerDefinitionFromElement("request", "", nsmgr), xmlElement, defaultPrefix,
			nsmgr) { }

	/// <summary>
	/// Defers entirely to the base, because this type has no extra JSON members to write.
	/// </summary>
	public override void ToJson(Utf8JsonWriter writer) => base.ToJson(writer);

	/// <summary>
	/// Writes the element in the 2030.5 namespace with no explicit prefix. Attributes are written
	/// before child elements because an XmlWriter cannot add attributes once element content has
	/// begun, so the two helper calls must stay in this order.
	/// </summary>
	public override async ValueTask ToXmlAsync(XmlWriter writer)
	{
		await writer.WriteStartElementAsync(null, "AddTransformerRequestMessage", "urn:ieee:std:2030.5:ns")
			.ConfigureAwait(false);
		await this.WriteXmlAttributesAsync(writer).ConfigureAwait(false);
		await this.WriteXmlElementsAsync(writer).ConfigureAwait(false);
		await writer.WriteEndElementAsync().ConfigureAwait(false);
	}

	#endregion Serialization

	#region Metadata

	/// <summary>
	/// Type discriminator, written as "_t" in both JSON and XML. The notification's RequestType
	/// repeats this exact string.
	/// </summary>
	[JsonPropertyName("_t")]
	[XmlElement("_t")]
	public override string Type => "Actors/Devices/Selmelix/Requests/AddTransformer";

	/// <summary>
	/// Turns this request, together with its response and a target actor, into the matching
	/// notification.
	/// </summary>
	protected internal override NotificationMessage ToNotification(IResponseMessage response, Guid targetActorId)
		=> new AddTransformerNotificationMessage(this, response, targetActorId);

	#endregion Metadata

	#region Standard Methods

	/// <summary>
	/// Uses the record print format. If PrintMembers writes "A = 1" and returns true, the result is
	/// "AddTransformerRequestMessage { A = 1 }". If it returns false, no space is added and the
	/// result is "AddTransformerRequestMessage { }".
	/// </summary>
	public override string ToString()
	{
		var builder = new StringBuilder();

		builder.Append(nameof(AddTransformerRequestMessage));

		builder.Append(" { ");
		if (this.PrintMembers(builder)) builder.Append(' ');
		builder.Append('}');

		return builder.ToString();
	}

	protected override bool PrintMembers(StringBuilder builder) => base.PrintMembers(builder);

	/// <summary>
	/// Uses the base hash only, which is consistent with Equals, since there are no own fields to
	/// mix in.
	/// </summary>
	public override int GetHashCode() => base.GetHashCode();

	/// <summary>
	/// The reference check is a shortcut. Otherwise the base compares EqualityContract and the base
	/// state, and a null other is handled there.
	/// </summary>
	public bool Equals(AddTransformerRequestMessage? other) => ReferenceEquals(this, other) || base.Equals(other);

	/// <summary>
	/// Copy constructor used by with-expressions through the record's synthesized clone. It can be
	/// private because the record is sealed.
	/// </summary>
	private AddTransformerRequestMessage(AddTransformerRequestMessage original) : base(original) { }

	#endregion Standard Methods
}

#region JsonSerializer

/// <summary>
/// JSON readers for the request, all ending in the internal JsonElement constructor above.
/// </summary>
public static class AddTransformerRequestMessageJsonSerializer
{
	#region Read/Write

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static AddTransformerRequestMessage GetAddTransformerRequestMessage(this JsonElement element)
		=> new(element);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static AddTransformerRequestMessage GetAddTransformerRequestMessage(this JsonElement element,
		string propertyName)
		=> element.GetObject(propertyName, GetAddTransformerRequestMessage);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static AddTransformerRequestMessage TryGetAddTransformerRequestMessage(this JsonElement element,
		string propertyName)
		=> element.TryGetObject(propertyName, GetAddTransformerRequestMessage);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<AddTransformerRequestMessage> GetAddTransformerRequestMessageArray(
		this JsonElement element)
		=> element.GetObjectArray(GetAddTransformerRequestMessage);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<AddTransformerRequestMessage> GetAddTransformerRequestMessageArray(
		this JsonElement element, string propertyName)
		=> element.GetObjectArray(propertyName, GetAddTransformerRequestMessage);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<AddTransformerRequestMessage> TryGetAddTransformerRequestMessageArray(
		this JsonElement element, string propertyName)
		=> element.TryGetObjectArray(propertyName, GetAddTransformerRequestMessage);

	#endregion Read/Write
}

#endregion JsonSerializer

#region XmlSerializer

/// <summary>
/// XML readers. A null prefix or manager defaults to "ns" bound to the 2030.5 namespace before the
/// element constructor is called.
/// </summary>
public static class AddTransformerRequestMessageXmlSerializer
{
	#region Serializer/Deserializer

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static AddTransformerRequestMessage GetAddTransformerRequestMessageFromElement(this XmlElement xmlElement,
		string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
		=> new(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static AddTransformerRequestMessage GetAddTransformerRequestMessageFromElement(this XmlElement xmlElement,
		string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
		=> xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
			GetAddTransformerRequestMessageFromElement);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static AddTransformerRequestMessage TryGetAddTransformerRequestMessageFromElement(
		this XmlElement xmlElement, string propertyName, string? defaultPrefix = default,
		XmlNamespaceManager? nsmgr = default)
		=> xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns",
			nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddTransformerRequestMessageFromElement);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<AddTransformerRequestMessage> GetAddTransformerRequestMessageArrayFromElement(
		this XmlElement xmlElement, string propertyName, string? defaultPrefix = default,
		XmlNamespaceManager? nsmgr = default)
		=> xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns",
			nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddTransformerRequestMessageFromElement);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<AddTransformerRequestMessage> TryGetAddTransformerRequestMessageArrayFromElement(
		this XmlElement xmlElement, string propertyName, string? defaultPrefix = default,
		XmlNamespaceManager? nsmgr = default)
		=> xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns",
			nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddTransformerRequestMessageFromElement);

	#endregion Serializer/Deserializer
}

#endregion XmlSerializer

#region Notifications

/// <summary>
/// Notification produced from an add-transformer request once a response exists. Like the request,
/// it carries an ITransformerDefinition payload and declares no fields of its own.
/// </summary>
[XmlType(TypeName = "AddTransformerNotificationMessage", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record AddTransformerNotificationMessage : NotificationMessage<ITransformerDefinition>,
	IEquatable<AddTransformerNotificationMessage>
{
	protected override Type EqualityContract => typeof(AddTransformerNotificationMessage);

	/// <summary>
	/// Passes request.Request to the base as the payload, so the notification carries the
	/// definition that the request held.
	/// </summary>
	public AddTransformerNotificationMessage(IAddTransformerRequestMessage request, IResponseMessage response,
		Guid targetActorId) : base(request, request.Request, response, targetActorId) { }

	#region Serialization

	/// <summary>
	/// Reads the "request" payload first, exactly like the request's JSON constructor, and leaves
	/// the other members to the base.
	/// </summary>
	internal AddTransformerNotificationMessage(JsonElement json)
		: base(json.GetTransformerDefinition("request"), json) { }

	internal AddTransformerNotificationMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
		: base(xmlElement.GetTransformerDefinitionFromElement("request", "", nsmgr), xmlElement, defaultPrefix,
			nsmgr) { }

	public override void ToJson(Utf8JsonWriter writer) => base.ToJson(writer);

	/// <summary>
	/// Same write order as the request: start element, then attributes, then child elements, then
	/// end element.
	/// </summary>
	public override async ValueTask ToXmlAsync(XmlWriter writer)
	{
		await writer.WriteStartElementAsync(null, "AddTransformerNotificationMessage", "urn:ieee:std:2030.5:ns")
			.ConfigureAwait(false);
		await this.WriteXmlAttributesAsync(writer).ConfigureAwait(false);
		await this.WriteXmlElementsAsync(writer).ConfigureAwait(false);
		await writer.WriteEndElementAsync().ConfigureAwait(false);
	}

	#endregion Serialization

	#region Metadata

	/// <summary>
	/// Written as "_rt" and set to the same string as AddTransformerRequestMessage.Type, so the
	/// notification names the request kind it came from.
	/// </summary>
	[JsonPropertyName("_rt")]
	[XmlElement("_rt")]
	public override string RequestType => "Actors/Devices/Selmelix/Requests/AddTransformer";

	#endregion Metadata

	#region Standard Methods

	/// <summary>
	/// Same print format as the request, headed with this record's name.
	/// </summary>
	public override string ToString()
	{
		var builder = new StringBuilder();

		builder.Append(nameof(AddTransformerNotificationMessage));

		builder.Append(" { ");
		if (this.PrintMembers(builder)) builder.Append(' ');
		builder.Append('}');

		return builder.ToString();
	}

	protected override bool PrintMembers(StringBuilder builder) => base.PrintMembers(builder);

	public override int GetHashCode() => base.GetHashCode();

	/// <summary>
	/// Reference shortcut first, then base equality, which includes the EqualityContract check.
	/// </summary>
	public bool Equals(AddTransformerNotificationMessage? other) => ReferenceEquals(this, other) || base.Equals(other);

	/// <summary>
	/// Private copy constructor used by with-expressions on this sealed record.
	/// </summary>
	private AddTransformerNotificationMessage(AddTransformerNotificationMessage original) : base(original) { }

	#endregion Standard Methods
}

#endregion Notifications

#nullable enable

#pragma warning disable CA1812
#pragma warning disable CA1852

namespace Torrinix.Actors.Devices.Selmelix.Protocol.Requests;

using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Actors.Requests;
using Torrinix.Graph;
using Torrinix.Messaging;
using Torrinix.Text.Json;

/// <summary>
/// Request message for the SelmelixSyncConfig operation.
/// </summary>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "SelmelixSyncConfigRequestMessage")]
public sealed record SelmelixSyncConfigRequestMessage : GrainRequestMessage<ISelmelixSyncConfigRequest>, ISelmelixSyncConfigRequestMessage
{
	/// <inheritdoc/>
	protected override Type EqualityContract => typeof(SelmelixSyncConfigRequestMessage);

	/// <summary>
	/// Initializes a new instance of the <see cref = "SelmelixSyncConfigRequestMessage" /> record.
	/// </summary>
	/// <param name = "correlation">a <see cref = "IMessage" /> that the message is a response to.</param>
	/// <param name = "actorId">The actor id of the target actor.</param>
	/// <param name = "request">The message payload to be sent to the actor.</param>
	/// <param name = "source">The source of the request message.</param>
	public SelmelixSyncConfigRequestMessage(IMessage correlation, Guid actorId, ISelmelixSyncConfigRequest request, RequestSource? source = null)
		: base(
			correlation: correlation,
			actorId: actorId,
			request: request,
			source: source
		)
	{
	}

	/// <summary>
	/// Reads the payload from the "request" property; the null-forgiving operator only silences the
	/// compiler, so a missing or null property is passed to the base constructor as null rather
	/// than being rejected here.
	/// </summary>
	internal SelmelixSyncConfigRequestMessage(JsonElement json) : base(json.GetSelmelixSyncConfigRequest("request")!, json)
	{
	}

	/// <summary>
	/// Reads the payload from the "request" child with the caller's default prefix, which the base
	/// also receives for the remaining elements.
	/// </summary>
	internal SelmelixSyncConfigRequestMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(xmlElement.GetSelmelixSyncConfigRequestFromElement("request", defaultPrefix, nsmgr), xmlElement, defaultPrefix, nsmgr)
	{
	}

	/// <summary>
	/// Writes the message to a <see cref = "Utf8JsonWriter" />.
	/// </summary>
	/// <param name = "writer">The <see cref = "Utf8JsonWriter" /> to write the message to.</param>
	public override void ToJson(Utf8JsonWriter writer)
	{
		// Adds no fields of its own, so the JSON is exactly what the base writes, including the
		// "_t" type key below.
		base.ToJson(writer);
	}

	/// <summary>
	/// Writes the message to a <see cref = "XmlWriter" />.
	/// </summary>
	/// <param name = "writer">The <see cref = "XmlWriter" /> to write the message to.</param>
	public override async ValueTask ToXmlAsync(XmlWriter writer)
	{
		// The element name and namespace must match the XmlType attribute and the
		// "urn:ieee:std:2030.5:ns" namespace the XML readers default to; otherwise output written
		// here would not be found when read back.
		await writer.WriteStartElementAsync(null, "SelmelixSyncConfigRequestMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
		// Attributes are written before child elements because XmlWriter only accepts attributes
		// while the start tag is still open.
		await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
		await WriteXmlElementsAsync(writer).ConfigureAwait(false);
		await writer.WriteEndElementAsync().ConfigureAwait(false);
	}

	/// <summary>
	/// Gets the type.
	/// </summary>
	[JsonPropertyName("_t")]
	[XmlElement("_t")]
	public override string Type => "Actors/Devices/Selmelix/Protocol/Requests/SelmelixSyncConfig";


	/// <summary>
	/// Returns a notification message from a response message.
	/// </summary>
	/// <param name = "response">The response message.</param>
	/// <param name = "targetActorId">The target actor id.</param>
	/// <returns>notification message.</returns>
	protected internal override NotificationMessage ToNotification(IResponseMessage response, Guid targetActorId)
	{
		// Pairs this request with its response to build the notification for the target actor; the
		// notification's "_rt" must stay equal to this record's Type.
		return new SelmelixSyncConfigNotificationMessage(this, response, targetActorId);
	}

	/// <inheritdoc/>
	public override string ToString()
	{
		// Reproduces the compiler-generated record format, for example
		// "SelmelixSyncConfigRequestMessage { member = value }", using the base members only.
		var stringBuilder = new StringBuilder();
		stringBuilder.Append("SelmelixSyncConfigRequestMessage");
		stringBuilder.Append(" { ");
		// The extra space is added only when the base printed at least one member, so an empty
		// record prints as "{ }".
		if (PrintMembers(stringBuilder))
			stringBuilder.Append(' ');
		stringBuilder.Append('}');
		return stringBuilder.ToString();
	}

	/// <inheritdoc/>
	protected override bool PrintMembers(StringBuilder builder)
	{
		return base.PrintMembers(builder);
	}

	/// <inheritdoc/>
	public override int GetHashCode()
	{
		// No members are added here, so hashing and equality rest entirely on the base state;
		// EqualityContract still keeps a notification and a request with equal base state from
		// comparing equal.
		return base.GetHashCode();
	}

	/// <inheritdoc/>
	public bool Equals(SelmelixSyncConfigRequestMessage? other)
	{
		return ReferenceEquals(this, other) || base.Equals(other);
	}

	/// <summary>
	/// Copy constructor used by record "with" expressions; it has to call the base copy so
	/// inherited state is carried over.
	/// </summary>
	private SelmelixSyncConfigRequestMessage(SelmelixSyncConfigRequestMessage original) : base(original)
	{
	}
}

/// <summary>
/// Defines the <see cref = "SelmelixSyncConfigRequestMessageJsonSerializer" />
/// </summary>
public static class SelmelixSyncConfigRequestMessageJsonSerializer
{
	/// <summary>
	/// The GetSelmelixSyncConfigRequestMessage
	/// </summary>
	/// <param name = "element">The element<see cref = "JsonElement" /></param>
	/// <returns>The <see cref = "SelmelixSyncConfigRequestMessage" /></returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static SelmelixSyncConfigRequestMessage GetSelmelixSyncConfigRequestMessage(this JsonElement element)
	{
		// Builds the message from an element that is already the message object, not from a
		// property that contains it.
		return new SelmelixSyncConfigRequestMessage(element);
	}

	/// <summary>
	/// The GetSelmelixSyncConfigRequestMessage
	/// </summary>
	/// <param name = "element">The element<see cref = "JsonElement" /></param>
	/// <param name = "propertyName">The propertyName<see cref = "string" /></param>
	/// <returns>The <see cref = "SelmelixSyncConfigRequestMessage" /></returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static SelmelixSyncConfigRequestMessage? GetSelmelixSyncConfigRequestMessage(this JsonElement element, string propertyName)
	{
		// Unlike the Try variant, this overload is the one expected to fail when the property is
		// absent; both may return null.
		return element.GetObject(propertyName, GetSelmelixSyncConfigRequestMessage);
	}

	/// <summary>
	/// The TryGetSelmelixSyncConfigRequestMessage
	/// </summary>
	/// <param name = "element">The element<see cref = "JsonElement" /></param>
	/// <param name = "propertyName">The propertyName<see cref = "string" /></param>
	/// <returns>The <see cref = "SelmelixSyncConfigRequestMessage" /></returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static SelmelixSyncConfigRequestMessage? TryGetSelmelixSyncConfigRequestMessage(this JsonElement element, string propertyName)
	{
		return element.TryGetObject(propertyName, GetSelmelixSyncConfigRequestMessage);
	}

	/// <summary>
	/// The GetSelmelixSyncConfigRequestMessageArray
	/// </summary>
	/// <param name = "element">The element<see cref = "JsonElement" /></param>
	/// <returns>The <see cref = "IReadOnlyList{SelmelixSyncConfigRequestMessage}" /></returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static IReadOnlyList<SelmelixSyncConfigRequestMessage> GetSelmelixSyncConfigRequestMessageArray(this JsonElement element)
	{
		return element.GetObjectArray(GetSelmelixSyncConfigRequestMessage);
	}

	/// <summary>
	/// The GetSelmelixSyncConfigRequestMessageArray
	/// </summary>
	/// <param name = "element">The element<see cref = "JsonElement" /></param>
	/// <param name = "propertyName">The propertyName<see cref = "string" /></param>
	/// <returns>The <see cref = "IReadOnlyList{SelmelixSyncConfigRequestMessage}" /></returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static IReadOnlyList<SelmelixSyncConfigRequestMessage> GetSelmelixSyncConfigRequestMessageArray(this JsonElement element, string propertyName)
	{
		return element.GetObjectArray(propertyName, GetSelmelixSyncConfigRequestMessage);
	}

	/// <summary>
	/// The TryGetSelmelixSyncConfigRequestMessageArray
	/// </summary>
	/// <param name = "element">The element<see cref = "JsonElement" /></param>
	/// <param name = "propertyName">The propertyName<see cref = "string" /></param>
	/// <returns>The <see cref = "IReadOnlyList{SelmelixSyncConfigRequestMessage}" /></returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static IReadOnlyList<SelmelixSyncConfigRequestMessage>? TryGetSelmelixSyncConfigRequestMessageArray(this JsonElement element, string propertyName)
	{
		// Every array overload uses the single-element reader for each item, so each entry is
		// parsed exactly as a lone message would be.
		return element.TryGetObjectArray(propertyName, GetSelmelixSyncConfigRequestMessage);
	}
}

/// <summary>
/// Defines the <see cref = "SelmelixSyncConfigRequestMessageXmlSerializer" />
/// </summary>
public static class SelmelixSyncConfigRequestMessageXmlSerializer
{
	/// <summary>
	/// The GetSelmelixSyncConfigRequestMessageFromElement
	/// </summary>
	/// <param name = "xmlElement">The element<see cref = "XmlElement" /></param>
	/// <param name = "defaultPrefix">The defaultPrefix<see cref = "string?" /></param>
	/// <param name = "nsmgr">The nsmgr<see cref = "XmlNamespaceManager" /></param>
	/// <returns>The <see cref = "SelmelixSyncConfigRequestMessage" /></returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static SelmelixSyncConfigRequestMessage GetSelmelixSyncConfigRequestMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
	{
		// With no prefix or namespace manager supplied, "ns" is bound to the IEEE 2030.5
		// namespace, so elements written by ToXmlAsync resolve without the caller setting up
		// namespaces.
		return new SelmelixSyncConfigRequestMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
	}

	/// <summary>
	/// The GetSelmelixSyncConfigRequestMessageFromElement
	/// </summary>
	/// <param name = "xmlElement">The element<see cref = "XmlElement" /></param>
	/// <param name = "propertyName">The propertyName<see cref = "string" /></param>
	/// <param name = "defaultPrefix">The defaultPrefix<see cref = "string?" /></param>
	/// <param name = "nsmgr">The nsmgr<see cref = "XmlNamespaceManager" /></param>
	/// <returns>The <see cref = "SelmelixSyncConfigRequestMessage" /></returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static SelmelixSyncConfigRequestMessage? GetSelmelixSyncConfigRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
	{
		// The default prefix and namespace manager are worked out here once and handed to the
		// generic reader, so every item reuses the same bindings.
		return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixSyncConfigRequestMessageFromElement);
	}

	/// <summary>
	/// The TryGetSelmelixSyncConfigRequestMessageFromElement
	/// </summary>
	/// <param name = "xmlElement">The element<see cref = "XmlElement" /></param>
	/// <param name = "propertyName">The propertyName<see cref = "string" /></param>
	/// <param name = "defaultPrefix">The defaultPrefix<see cref = "string?" /></param>
	/// <param name = "nsmgr">The nsmgr<see cref = "XmlNamespaceManager" /></param>
	/// <returns>The <see cref = "SelmelixSyncConfigRequestMessage" /></returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static SelmelixSyncConfigRequestMessage? TryGetSelmelixSyncConfigRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
	{
		return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixSyncConfigRequestMessageFromElement);
	}

	/// <summary>
	/// The GetSelmelixSyncConfigRequestMessageArrayFromElement
	/// </summary>
	/// <param name = "xmlElement">The element<see cref = "XmlElement" /></param>
	/// <param name = "propertyName">The propertyName<see cref = "string" /></param>
	/// <param name = "defaultPrefix">The defaultPrefix<see cref = "string?" /></param>
	/// <param name = "nsmgr">The nsmgr<see cref = "XmlNamespaceManager" /></param>
	/// <returns>The <see cref = "IReadOnlyList{SelmelixSyncConfigRequestMessage}" /></returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static IReadOnlyList<SelmelixSyncConfigRequestMessage> GetSelmelixSyncConfigRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
	{
		return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixSyncConfigRequestMessageFromElement);
	}

	/// <summary>
	/// The TryGetSelmelixSyncConfigRequestMessageArrayFromElement
	/// </summary>
	/// <param name = "xmlElement">The element<see cref = "XmlElement" /></param>
	/// <param name = "propertyName">The propertyName<see cref = "string" /></param>
	/// <param name = "defaultPrefix">The defaultPrefix<see cref = "string?" /></param>
	/// <param name = "nsmgr">The nsmgr<see cref = "XmlNamespaceManager" /></param>
	/// <returns>The <see cref = "IReadOnlyList{SelmelixSyncConfigRequestMessage}" /></returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static IReadOnlyList<SelmelixSyncConfigRequestMessage>? TryGetSelmelixSyncConfigRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
	{
		return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixSyncConfigRequestMessageFromElement);
	}
}

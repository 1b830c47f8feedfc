/*
 * Defines the RemoveSelmelix request message, which wraps an ISelmelixRequest payload addressed to
 * an actor id, plus extension readers for JSON and XML. Its constructors read the payload from the
 * "request" member or child before handing the rest of the message to RequestMessage. Serialising
 * writes the 2030.5 root element around the base attributes and elements. ToNotification links
 * each request to a RemoveSelmelixNotificationMessage, and the two type strings tie the pair
 * together on the wire.
 */
#pragma warning disable CA1000, CA1716, IDE0090, IDE0130

using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;
using System.Text.Json;
using System.Text.Json.Serialization;
using Torrinix.Messaging;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Groups.Requests;

[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = nameof(RemoveSelmelixRequestMessage))]
public sealed record RemoveSelmelixRequestMessage : RequestMessage<ISelmelixRequest>, IRemoveSelmelixRequestMessage
{
	/// <summary>
	/// Constructor for senders; the correlation message, actor id, payload and optional source all
	/// go to the base, with source left null when not given.
	/// </summary>
	public RemoveSelmelixRequestMessage(IMessage correlation, Guid actorId, ISelmelixRequest request, RequestSource? source = null) : base(correlation, actorId, request, source)
	{
	}
	/// <summary>
	/// The payload is read from the "request" property while the base-constructor arguments are
	/// evaluated. This happens before the base reads its shared fields from the same element.
	/// </summary>
	internal RemoveSelmelixRequestMessage(JsonElement json) : base(json.GetSelmelixRequest("request"), json)
	{
	}
	/// <summary>
	/// Reads the nested "request" child with the same namespace manager, then passes the element,
	/// prefix and manager on so the base can read its own fields.
	/// </summary>
	internal RemoveSelmelixRequestMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(xmlElement.GetSelmelixRequestFromElement("request", "", nsmgr), xmlElement, defaultPrefix, nsmgr)
	{
	}

	/// <summary>
	/// Declares no members beyond the base, so it only forwards to it.
	/// </summary>
	public override void ToJson(Utf8JsonWriter writer)
	{
		base.ToJson(writer);
	}

	public override async ValueTask ToXmlAsync(XmlWriter writer)
	{
		// The root name comes from nameof, so renaming the record also renames the XML element,
		// and readers expecting the old name would no longer match.
		await writer.WriteStartElementAsync(null, nameof(RemoveSelmelixRequestMessage), "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
		// Attributes go first because XmlWriter accepts them only before any child content.
		await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
		await WriteXmlElementsAsync(writer).ConfigureAwait(false);
		await writer.WriteEndElementAsync().ConfigureAwait(false);
	}

	/// <summary>
	/// "_t" identifies the message type on the wire and must match RequestType in
	/// RemoveSelmelixNotificationMessage. Changing one without the other breaks the pairing of
	/// requests and notifications.
	/// </summary>
	[JsonPropertyName("_t")]
	[XmlElement("_t")]
	public override string Type => "Actors/Groups/Requests/RemoveSelmelix";

	/// <summary>
	/// Passes itself as the request, which the notification's constructor accepts because this
	/// record implements IRemoveSelmelixRequestMessage. The response and target actor id are
	/// carried over unchanged.
	/// </summary>
	protected internal override NotificationMessage ToNotification(IResponseMessage response, Guid targetActorId)
		=> new RemoveSelmelixNotificationMessage(this, response, targetActorId);
}

public static class RemoveSelmelixRequestMessageJsonSerializer
{
	/// <summary>
	/// Every JSON reader below ends in this overload, so the internal JsonElement constructor is
	/// the only JSON parse path.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static RemoveSelmelixRequestMessage GetRemoveSelmelixRequestMessage(this JsonElement element)
		=> new(element);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static RemoveSelmelixRequestMessage GetRemoveSelmelixRequestMessage(this JsonElement element, string propertyName)
		=> element.GetObject(propertyName, GetRemoveSelmelixRequestMessage);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static RemoveSelmelixRequestMessage TryGetRemoveSelmelixRequestMessage(this JsonElement element, string propertyName)
		=> element.TryGetObject(propertyName, GetRemoveSelmelixRequestMessage);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<RemoveSelmelixRequestMessage> GetRemoveSelmelixRequestMessageArray(this JsonElement element)
		=> element.GetObjectArray(GetRemoveSelmelixRequestMessage);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<RemoveSelmelixRequestMessage> GetRemoveSelmelixRequestMessageArray(this JsonElement element, string propertyName)
		=> element.GetObjectArray(propertyName, GetRemoveSelmelixRequestMessage);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<RemoveSelmelixRequestMessage> TryGetRemoveSelmelixRequestMessageArray(this JsonElement element, string propertyName)
		=> element.TryGetObjectArray(propertyName, GetRemoveSelmelixRequestMessage);
}

public static class RemoveSelmelixRequestMessageXmlSerializer
{
	/// <summary>
	/// A null manager is replaced by one binding "ns" to the 2030.5 namespace, so the default
	/// prefix matches the namespace this type writes in ToXmlAsync.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static RemoveSelmelixRequestMessage GetRemoveSelmelixRequestMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
		=> new(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static RemoveSelmelixRequestMessage GetRemoveSelmelixRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
		=> xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetRemoveSelmelixRequestMessageFromElement);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static RemoveSelmelixRequestMessage TryGetRemoveSelmelixRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
		=> xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetRemoveSelmelixRequestMessageFromElement);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<RemoveSelmelixRequestMessage> GetRemoveSelmelixRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
		=> xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetRemoveSelmelixRequestMessageFromElement);

	/// <summary>
	/// Like the other wrappers, it resolves the defaults first and hands the single-element
	/// overload to the shared array helper as the per-item reader.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<RemoveSelmelixRequestMessage> TryGetRemoveSelmelixRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
		=> xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetRemoveSelmelixRequestMessageFromElement);
}

/*
 * Defines the notification for a RemoveSelmelix request, along with extension readers that rebuild
 * it from JSON or XML. The record adds no data of its own. Its constructors pass either the
 * request, response and target actor id, a JsonElement, or an XML element with its prefix and
 * namespace manager straight to NotificationMessage. Besides the serialisation overrides it only
 * supplies RequestType. The JSON readers all funnel into the internal JsonElement constructor and
 * the XML readers into the internal XmlElement constructor. Named, optional and array lookups are
 * delegated to shared helpers that receive the single-element reader as a callback.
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

[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = nameof(RemoveSelmelixNotificationMessage))]
public sealed record RemoveSelmelixNotificationMessage : NotificationMessage
{
	/// <summary>
	/// Only an IRemoveSelmelixRequestMessage is accepted here, so this notification can't be built
	/// from an unrelated request type.
	/// </summary>
	public RemoveSelmelixNotificationMessage(IRemoveSelmelixRequestMessage request, IResponseMessage response, Guid targetActorId) : base(request, response, targetActorId)
	{
	}
	/// <summary>
	/// Internal, so the reader extensions below are the entry point from JSON; all field parsing
	/// happens in the base constructor.
	/// </summary>
	internal RemoveSelmelixNotificationMessage(JsonElement json) : base(json)
	{
	}
	internal RemoveSelmelixNotificationMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(xmlElement, defaultPrefix, nsmgr)
	{
	}

	/// <summary>
	/// Adds nothing to the base output, since the record declares no members of its own beyond the
	/// overridden type string.
	/// </summary>
	public override void ToJson(Utf8JsonWriter writer)
	{
		base.ToJson(writer);
	}

	public override async ValueTask ToXmlAsync(XmlWriter writer)
	{
		// A null prefix lets XmlWriter reuse whatever prefix is already bound to the 2030.5
		// namespace, or declare it as the default namespace. The root element therefore lands in
		// that namespace whatever prefixes the surrounding document uses.
		await writer.WriteStartElementAsync(null, nameof(RemoveSelmelixNotificationMessage), "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
		// Attributes must be written straight after the start element. XmlWriter rejects attribute
		// writes once child content exists, so this call cannot move below the elements call.
		await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
		await WriteXmlElementsAsync(writer).ConfigureAwait(false);
		// Closes the root opened above; leaving it out would leave the caller's writer with an
		// unbalanced element stack.
		await writer.WriteEndElementAsync().ConfigureAwait(false);
	}

	/// <summary>
	/// "_rt" names the type of request that produced this notification. It must equal the "_t"
	/// value of RemoveSelmelixRequestMessage, "Actors/Groups/Requests/RemoveSelmelix".
	/// </summary>
	[JsonPropertyName("_rt")]
	[XmlElement("_rt")]
	public override string RequestType => "Actors/Groups/Requests/RemoveSelmelix";
}

public static class RemoveSelmelixNotificationMessageJsonSerializer
{
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static RemoveSelmelixNotificationMessage GetRemoveSelmelixNotificationMessage(this JsonElement element)
		=> new(element);

	/// <summary>
	/// The parameterless overload acts as the per-element reader, so a named lookup builds the
	/// message through the same internal constructor.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static RemoveSelmelixNotificationMessage GetRemoveSelmelixNotificationMessage(this JsonElement element, string propertyName)
		=> element.GetObject(propertyName, GetRemoveSelmelixNotificationMessage);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static RemoveSelmelixNotificationMessage TryGetRemoveSelmelixNotificationMessage(this JsonElement element, string propertyName)
		=> element.TryGetObject(propertyName, GetRemoveSelmelixNotificationMessage);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<RemoveSelmelixNotificationMessage> GetRemoveSelmelixNotificationMessageArray(this JsonElement element)
		=> element.GetObjectArray(GetRemoveSelmelixNotificationMessage);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<RemoveSelmelixNotificationMessage> GetRemoveSelmelixNotificationMessageArray(this JsonElement element, string propertyName)
		=> element.GetObjectArray(propertyName, GetRemoveSelmelixNotificationMessage);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<RemoveSelmelixNotificationMessage> TryGetRemoveSelmelixNotificationMessageArray(this JsonElement element, string propertyName)
		=> element.TryGetObjectArray(propertyName, GetRemoveSelmelixNotificationMessage);
}

public static class RemoveSelmelixNotificationMessageXmlSerializer
{
	/// <summary>
	/// Without an explicit manager, one is created that binds "ns" to the 2030.5 namespace, so the
	/// default prefix and the manager agree on the namespace ToXmlAsync writes.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static RemoveSelmelixNotificationMessage GetRemoveSelmelixNotificationMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
		=> new(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

	/// <summary>
	/// The same defaults are applied before delegating, so the nested single-element read gets the
	/// resolved prefix and manager rather than nulls.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static RemoveSelmelixNotificationMessage GetRemoveSelmelixNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
		=> xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetRemoveSelmelixNotificationMessageFromElement);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static RemoveSelmelixNotificationMessage TryGetRemoveSelmelixNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
		=> xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetRemoveSelmelixNotificationMessageFromElement);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<RemoveSelmelixNotificationMessage> GetRemoveSelmelixNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
		=> xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetRemoveSelmelixNotificationMessageFromElement);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<RemoveSelmelixNotificationMessage> TryGetRemoveSelmelixNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
		=> xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetRemoveSelmelixNotificationMessageFromElement);
}

/*
 * Pairs a sync-config request with its response and a target actor id as a notification record,
 * and rebuilds such a record from JSON or from an XML element in the "urn:ieee:std:2030.5:ns"
 * namespace. The record declares no fields of its own; it fixes the XML element name and the "_rt"
 * request type string, and routes equality, hashing and printing to base members. Two static
 * extension classes are the JSON and XML entry points. Each reaches the internal constructors, and
 * their property and array variants hand the single-element reader to shared helpers as a
 * delegate. SelmelixSyncConfigRequestMessage.ToNotification creates instances through the public
 * constructor.
 */
#nullable enable

#pragma warning disable CS1591
#pragma warning disable CA1812

namespace Torrinix.Actors.Devices.Selmelix.Protocol.Requests;

using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Xml.Serialization;
using Torrinix.Actors.Requests;
using Torrinix.Text.Json;
using Torrinix.Graph;
using Torrinix.Messaging;

/// <summary>
/// The namespace and type name here match the element that ToXmlAsync writes, so a change to one
/// needs the same change to the other.
/// </summary>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "SelmelixSyncConfigNotificationMessage")]
public sealed record SelmelixSyncConfigNotificationMessage : NotificationMessage
{
	/// <inheritdoc/>
	protected override Type EqualityContract => typeof(SelmelixSyncConfigNotificationMessage);

	/// <summary>
	/// Takes the request interface rather than the concrete record, so any
	/// ISelmelixSyncConfigRequestMessage can be paired with a response.
	/// </summary>
	public SelmelixSyncConfigNotificationMessage(ISelmelixSyncConfigRequestMessage request, IResponseMessage response, Guid targetActorId)
		: base(
			request: request,
			response: response,
			targetActorId: targetActorId
		)
	{
	}

	/// <summary>
	/// All field reading is done by the base constructor; callers reach this through
	/// SelmelixSyncConfigNotificationMessageJsonSerializer.
	/// </summary>
	internal SelmelixSyncConfigNotificationMessage(JsonElement json) : base(json)
	{
	}

	/// <summary>
	/// When the caller gives no prefix or namespace manager, the XML serializer class fills in "ns"
	/// and a manager bound to the 2030.5 namespace.
	/// </summary>
	internal SelmelixSyncConfigNotificationMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(xmlElement, defaultPrefix, nsmgr)
	{
	}

	/// <summary>
	/// Writes the message to a <see cref = "Utf8JsonWriter" />.
	/// </summary>
	/// <param name = "writer">The <see cref = "Utf8JsonWriter" /> to write the message to.</param>
	public override void ToJson(Utf8JsonWriter writer)
	{
		base.ToJson(writer);
	}

	/// <summary>
	/// Writes the message to a <see cref = "XmlWriter" />.
	/// </summary>
	/// <param name = "writer">The <see cref = "XmlWriter" /> to write the message to.</param>
	public override async ValueTask ToXmlAsync(XmlWriter writer)
	{
		// The order is required: attributes can only be written after the start element and before
		// any child element, and the end element closes the element opened here.
		await writer.WriteStartElementAsync(null, "SelmelixSyncConfigNotificationMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
		await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
		await WriteXmlElementsAsync(writer).ConfigureAwait(false);
		await writer.WriteEndElementAsync().ConfigureAwait(false);
	}

	/// <summary>
	/// Gets the type of the original request message.
	/// </summary>
	[JsonPropertyName("_rt")]
	[XmlElement("_rt")]
	public override string RequestType => "Actors/Devices/Selmelix/Protocol/Requests/SelmelixSyncConfig";

	/// <inheritdoc/>
	public override string ToString()
	{
		var stringBuilder = new StringBuilder();
		stringBuilder.Append("SelmelixSyncConfigNotificationMessage");
		stringBuilder.Append(" { ");
		// PrintMembers returns true only when it appended something, so the extra space gives
		// "Name { a = 1 }" but "Name { }" when there are no members.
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
		// The record adds no fields, so hashing defers entirely to the base, keeping it consistent
		// with the Equals overload below.
		return base.GetHashCode();
	}

	/// <inheritdoc/>
	public bool Equals(SelmelixSyncConfigNotificationMessage? other)
	{
		// The reference check is a fast path; every other case, including a null argument, is
		// decided by the base comparison.
		return ReferenceEquals(this, other) || base.Equals(other);
	}

	/// <summary>
	/// Copy constructor used by record "with" expressions; it copies nothing beyond what the base
	/// copy constructor copies.
	/// </summary>
	private SelmelixSyncConfigNotificationMessage(SelmelixSyncConfigNotificationMessage original) : base(original)
	{
	}
}

/// <summary>
/// The Get and TryGet variants pass the same reader delegate to GetObject or TryGetObject, so those
/// helpers alone decide how a missing or null property is handled.
/// </summary>
public static class SelmelixSyncConfigNotificationMessageJsonSerializer
{
	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static SelmelixSyncConfigNotificationMessage GetSelmelixSyncConfigNotificationMessage(this JsonElement element)
	{
		return new SelmelixSyncConfigNotificationMessage(element);
	}

	/// <summary>
	/// The method group resolves to the one-argument overload, because the reader is called with a
	/// single JsonElement.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static SelmelixSyncConfigNotificationMessage? GetSelmelixSyncConfigNotificationMessage(this JsonElement element, string propertyName)
	{
		return element.GetObject(propertyName, GetSelmelixSyncConfigNotificationMessage);
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static SelmelixSyncConfigNotificationMessage? TryGetSelmelixSyncConfigNotificationMessage(this JsonElement element, string propertyName)
	{
		return element.TryGetObject(propertyName, GetSelmelixSyncConfigNotificationMessage);
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static IReadOnlyList<SelmelixSyncConfigNotificationMessage> GetSelmelixSyncConfigNotificationMessageArray(this JsonElement element)
	{
		return element.GetObjectArray(GetSelmelixSyncConfigNotificationMessage);
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static IReadOnlyList<SelmelixSyncConfigNotificationMessage> GetSelmelixSyncConfigNotificationMessageArray(this JsonElement element, string propertyName)
	{
		return element.GetObjectArray(propertyName, GetSelmelixSyncConfigNotificationMessage);
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static IReadOnlyList<SelmelixSyncConfigNotificationMessage>? TryGetSelmelixSyncConfigNotificationMessageArray(this JsonElement element, string propertyName)
	{
		return element.TryGetObjectArray(propertyName, GetSelmelixSyncConfigNotificationMessage);
	}
}

/// <summary>
/// Every method resolves its own prefix and namespace manager before delegating, so a reader
/// reached through one of these variants gets non-null values.
/// </summary>
public static class SelmelixSyncConfigNotificationMessageXmlSerializer
{
	/// <summary>
	/// The default manager is always built for "ns", whatever defaultPrefix is. For example,
	/// passing "p" without an nsmgr leaves the prefix and the manager out of step.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static SelmelixSyncConfigNotificationMessage GetSelmelixSyncConfigNotificationMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
	{
		return new SelmelixSyncConfigNotificationMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static SelmelixSyncConfigNotificationMessage? GetSelmelixSyncConfigNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
	{
		return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixSyncConfigNotificationMessageFromElement);
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static SelmelixSyncConfigNotificationMessage? TryGetSelmelixSyncConfigNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
	{
		return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixSyncConfigNotificationMessageFromElement);
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static IReadOnlyList<SelmelixSyncConfigNotificationMessage> GetSelmelixSyncConfigNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
	{
		return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixSyncConfigNotificationMessageFromElement);
	}

	/// <summary>
	/// Takes the same defaults as the Get array form; the two differ only in that this one's return
	/// is nullable.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static IReadOnlyList<SelmelixSyncConfigNotificationMessage>? TryGetSelmelixSyncConfigNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
	{
		return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixSyncConfigNotificationMessageFromElement);
	}
}

/*
 * Defines the add-home-energy-monitor request record and the extension classes that parse it from
 * JSON and XML. The request carries an IHomeEnergyMonitorDefinition payload, read from "request"
 * in both formats, and ToNotification turns it plus its response into the matching notification
 * for a target actor. Every JSON reader ends in the internal JSON constructor through the
 * single-element method, and every XML reader ends in the internal XML constructor, after filling
 * a missing prefix with "ns" and a missing namespace manager with one built for the 2030.5
 * namespace.
 */
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Actors.Devices.HomeEnergyMonitor;
using Torrinix.Messaging;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Requests;

[XmlType(TypeName = nameof(AddHomeEnergyMonitorRequestMessage), Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record AddHomeEnergyMonitorRequestMessage : RequestMessage<IHomeEnergyMonitorDefinition>, IAddHomeEnergyMonitorRequestMessage
{
	protected override Type EqualityContract => typeof(AddHomeEnergyMonitorRequestMessage);

	/// <summary>
	/// Only this constructor is public; the JSON and XML ones are internal and reached through the
	/// extension classes below.
	/// </summary>
	public AddHomeEnergyMonitorRequestMessage(IMessage correlation, Guid actorId, IHomeEnergyMonitorDefinition request, RequestSource? source = null) : base(correlation, actorId, request, source)
	{
		/* no op */
	}

	/// <summary>
	/// The payload is read from the "request" property first and handed to the base together with
	/// the whole element.
	/// </summary>
	internal AddHomeEnergyMonitorRequestMessage(JsonElement json) : base(json.GetHomeEnergyMonitorDefinition("request"), json)
	{
		/* no op */
	}

	internal AddHomeEnergyMonitorRequestMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(xmlElement.GetHomeEnergyMonitorDefinitionFromElement("request", "", nsmgr), xmlElement, defaultPrefix, nsmgr)
	{
		/* no op */
	}

	public override void ToJson(Utf8JsonWriter writer)
	{
		base.ToJson(writer);
	}

	public override async ValueTask ToXmlAsync(XmlWriter writer)
	{
		// Start tag, attributes, child elements, end tag: attributes must come before any child
		// content while the start tag is open.
		await writer.WriteStartElementAsync(null, nameof(AddHomeEnergyMonitorRequestMessage), "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
		await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
		await WriteXmlElementsAsync(writer).ConfigureAwait(false);
		await writer.WriteEndElementAsync().ConfigureAwait(false);
	}

	/// <summary>
	/// Serialized as "_t"; the notification built from this request reports the same path under
	/// "_rt".
	/// </summary>
	[JsonPropertyName("_t")]
	[XmlElement("_t")]
	public override string Type => "Actors/Devices/Selmelix/Requests/AddHomeEnergyMonitor";

	/// <summary>
	/// The notification constructor reads the payload back from this request's Request property, so
	/// no separate copy is passed.
	/// </summary>
	protected internal override NotificationMessage ToNotification(IResponseMessage response, Guid targetActorId)
	{
		return new AddHomeEnergyMonitorNotificationMessage(this, response, targetActorId);
	}

	public override string ToString()
	{
		var builder = new StringBuilder();

		builder.Append(nameof(AddHomeEnergyMonitorRequestMessage));
		builder.Append(" { ");

		// An empty member list yields "AddHomeEnergyMonitorRequestMessage { }".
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
}

public static class AddHomeEnergyMonitorRequestMessageJsonSerializer
{
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static AddHomeEnergyMonitorRequestMessage GetAddHomeEnergyMonitorRequestMessage(this JsonElement element)
	{
		// Target-typed new calls the internal JSON constructor; every other JSON method here
		// reuses this one as its per-element reader.
		return new(element);
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static AddHomeEnergyMonitorRequestMessage GetAddHomeEnergyMonitorRequestMessage(this JsonElement element, string propertyName)
	{
		// Delegates locating the named property to GetObject and parses what it finds with the
		// reader above.
		return element.GetObject(propertyName, GetAddHomeEnergyMonitorRequestMessage);
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static AddHomeEnergyMonitorRequestMessage TryGetAddHomeEnergyMonitorRequestMessage(this JsonElement element, string propertyName)
	{
		// Same as the named-property form but through TryGetObject; how a missing property is
		// handled is up to that helper.
		return element.TryGetObject(propertyName, GetAddHomeEnergyMonitorRequestMessage);
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<AddHomeEnergyMonitorRequestMessage> GetAddHomeEnergyMonitorRequestMessageArray(this JsonElement element)
	{
		return element.GetObjectArray<AddHomeEnergyMonitorRequestMessage>(GetAddHomeEnergyMonitorRequestMessage);
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<AddHomeEnergyMonitorRequestMessage> GetAddHomeEnergyMonitorRequestMessageArray(this JsonElement element, string propertyName)
	{
		// Each array item is parsed by the single-element reader.
		return element.GetObjectArray(propertyName, GetAddHomeEnergyMonitorRequestMessage);
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<AddHomeEnergyMonitorRequestMessage> TryGetAddHomeEnergyMonitorRequestMessageArray(this JsonElement element, string propertyName)
	{
		return element.TryGetObjectArray(propertyName, GetAddHomeEnergyMonitorRequestMessage);
	}
}

public static class AddHomeEnergyMonitorRequestMessageXmlSerializer
{
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static AddHomeEnergyMonitorRequestMessage GetAddHomeEnergyMonitorRequestMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
	{
		// Defaults are resolved here: prefix "ns" and, if no manager is given, one the element
		// builds for "ns" and the 2030.5 namespace. A caller passing its own prefix without a
		// manager still gets a manager set up with "ns", not with that prefix.
		return new(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static AddHomeEnergyMonitorRequestMessage GetAddHomeEnergyMonitorRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
	{
		// The same defaults are applied before the lookup, and the single-element reader parses
		// the found child.
		return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddHomeEnergyMonitorRequestMessageFromElement);
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static AddHomeEnergyMonitorRequestMessage TryGetAddHomeEnergyMonitorRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
	{
		return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddHomeEnergyMonitorRequestMessageFromElement);
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<AddHomeEnergyMonitorRequestMessage> GetAddHomeEnergyMonitorRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
	{
		return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddHomeEnergyMonitorRequestMessageFromElement);
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<AddHomeEnergyMonitorRequestMessage> TryGetAddHomeEnergyMonitorRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
	{
		return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddHomeEnergyMonitorRequestMessageFromElement);
	}
}

/*
 * Pairs an answered add-home-energy-monitor request, its IHomeEnergyMonitorDefinition payload and
 * the response with a target actor id. It is built from a live request or rebuilt from JSON or
 * XML, where the payload is read from "request"; XML output wraps the base content in an element
 * named after this type.
 */
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Actors.Devices.HomeEnergyMonitor;
using Torrinix.Messaging;

namespace Torrinix.Actors.Devices.Selmelix.Requests;

[XmlType(TypeName = nameof(AddHomeEnergyMonitorNotificationMessage), Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record AddHomeEnergyMonitorNotificationMessage : NotificationMessage<IHomeEnergyMonitorDefinition>
{
	/// <summary>
	/// Record equality compares EqualityContract, so an instance only equals another of exactly
	/// this type.
	/// </summary>
	protected override Type EqualityContract => typeof(AddHomeEnergyMonitorNotificationMessage);

	public AddHomeEnergyMonitorNotificationMessage(IAddHomeEnergyMonitorRequestMessage request, IResponseMessage response, Guid targetActorId) : base(request, request.Request, response, targetActorId)
	{
		/* no op */
	}

	internal AddHomeEnergyMonitorNotificationMessage(JsonElement json) : base(json.GetHomeEnergyMonitorDefinition("request"), json)
	{
		/* no op */
	}

	internal AddHomeEnergyMonitorNotificationMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(xmlElement.GetHomeEnergyMonitorDefinitionFromElement("request", "", nsmgr), xmlElement, defaultPrefix, nsmgr)
	{
		/* no op */
	}

	public override void ToJson(Utf8JsonWriter writer)
	{
		base.ToJson(writer);
	}

	public override async ValueTask ToXmlAsync(XmlWriter writer)
	{
		// Attributes are written before child elements because XmlWriter accepts attributes only
		// while the start tag is still open.
		await writer.WriteStartElementAsync(null, nameof(AddHomeEnergyMonitorNotificationMessage), "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
		await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
		await WriteXmlElementsAsync(writer).ConfigureAwait(false);
		await writer.WriteEndElementAsync().ConfigureAwait(false);
	}

	[JsonPropertyName("_rt")]
	[XmlElement("_rt")]
	public override string RequestType => "Actors/Devices/Selmelix/Requests/AddHomeEnergyMonitor";

	public override string ToString()
	{
		var builder = new StringBuilder();

		builder.Append(nameof(AddHomeEnergyMonitorNotificationMessage));
		builder.Append(" { ");

		// With no members printed the result is "AddHomeEnergyMonitorNotificationMessage { }", as
		// the extra space is added only when PrintMembers returns true.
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

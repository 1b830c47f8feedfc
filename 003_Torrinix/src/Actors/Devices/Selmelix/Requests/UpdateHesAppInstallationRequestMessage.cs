/*
 * Request record that carries an IHesAppInstallationUpdateRequest to an actor by id, with the
 * correlating message and an optional source. The internal JSON and XML constructors read the
 * payload from a "request" child and pass the rest of the element to the base. ToNotification
 * turns this request and a response into an UpdateHesAppInstallationNotificationMessage, whose
 * constructor takes the payload back from this record's Request. Serialization, printing and
 * equality come from the base record; the "_t" Type string matches the notification's "_rt" value.
 */
using System;
using System.Threading.Tasks;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using System.Text;
using Torrinix.Messaging;

namespace Torrinix.Actors.Devices.Selmelix.Requests;

/// <summary>
/// Message POCO for wrapping a <see cref="IHesAppInstallationUpdateRequest"/> as a request.
/// This request will tell Selmelix's MessageActorRunner to send an update request for new HesAppInstallation data
/// </summary>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "UpdateHesAppInstallationRequestMessage")]
public sealed record UpdateHesAppInstallationRequestMessage : RequestMessage<IHesAppInstallationUpdateRequest>, IUpdateHesAppInstallationRequestMessage, IEquatable<UpdateHesAppInstallationRequestMessage>
{
	/// <inheritdoc/>
	protected override System.Type EqualityContract => typeof(UpdateHesAppInstallationRequestMessage);

	/// <inheritdoc/>
	public UpdateHesAppInstallationRequestMessage(IMessage correlation, Guid actorId, IHesAppInstallationUpdateRequest request, RequestSource? source = null)
		: base(correlation, actorId, request, source)
	{
	}

	internal UpdateHesAppInstallationRequestMessage(JsonElement json)
		: base(json.GetHesAppInstallationUpdateRequest("request"), json)
	{
	}

	/// <summary>
	/// As in the notification, the payload lookup passes an empty prefix while the base constructor
	/// gets defaultPrefix.
	/// </summary>
	internal UpdateHesAppInstallationRequestMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
		: base(xmlElement.GetHesAppInstallationUpdateRequestFromElement("request", "", nsmgr), xmlElement, defaultPrefix, nsmgr)
	{
	}

	/// <inheritdoc />
	public override void ToJson(Utf8JsonWriter writer)
	{
		base.ToJson(writer);
	}

	/// <inheritdoc />
	public override async ValueTask ToXmlAsync(XmlWriter writer)
	{
		// A null prefix lets XmlWriter reuse an in-scope prefix for the 2030.5 namespace or
		// declare it as the default namespace.
		await writer.WriteStartElementAsync(null, "UpdateHesAppInstallationRequestMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
		await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
		await WriteXmlElementsAsync(writer).ConfigureAwait(false);
		await writer.WriteEndElementAsync().ConfigureAwait(false);
	}

	/// <inheritdoc/>
	[JsonPropertyName("_t")]
	[XmlElement("_t")]
	public override string Type => "Actors/Devices/Selmelix/Requests/UpdateHesAppInstallation";

	/// <inheritdoc/>
	protected internal override NotificationMessage ToNotification(IResponseMessage response, Guid targetActorId)
	{
		// Passes this record rather than its payload, because the notification constructor reads
		// Request from it itself.
		return new UpdateHesAppInstallationNotificationMessage(this, response, targetActorId);
	}

	/// <inheritdoc/>
	public override string ToString()
	{
		StringBuilder stringBuilder = new StringBuilder();
		stringBuilder.Append("UpdateHesAppInstallationRequestMessage");
		stringBuilder.Append(" { ");
		if (PrintMembers(stringBuilder))
		{
			stringBuilder.Append(' ');
		}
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
		return base.GetHashCode();
	}

	/// <inheritdoc/>
	public bool Equals(UpdateHesAppInstallationRequestMessage? other)
	{
		// Same pattern as the notification: the cast gives a reference shortcut, and base.Equals
		// includes the EqualityContract comparison.
		return ((object)this == other) || base.Equals(other);
	}

	/// <summary>
	/// Copy constructor used by with expressions; it copies only through the base, since this type
	/// declares no fields of its own.
	/// </summary>
	private UpdateHesAppInstallationRequestMessage(UpdateHesAppInstallationRequestMessage original)
		: base(original)
	{
	}
}

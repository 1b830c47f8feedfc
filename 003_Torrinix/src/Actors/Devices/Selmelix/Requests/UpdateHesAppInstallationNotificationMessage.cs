/*
 * Notification record carrying an IHesAppInstallationUpdateRequest with its response and target
 * actor id. The public constructor takes the payload from an
 * IUpdateHesAppInstallationRequestMessage's Request. The internal constructors rebuild the record
 * from JSON or XML by reading a "request" child before the base reads the shared fields. Output
 * and equality are delegated to the base record; this type adds only its XML element name, its
 * "_rt" type string and an EqualityContract that keeps it unequal to other notification types.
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
/// Message POCO for wrapping a <see cref="IHesAppInstallationUpdateRequest"/> as a notification
/// This notification will update the HesAppInstallation data in MessageActorManager's EventAggregator
/// </summary>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "UpdateHesAppInstallationNotificationMessage")]
public sealed record UpdateHesAppInstallationNotificationMessage : NotificationMessage<IHesAppInstallationUpdateRequest>, IEquatable<UpdateHesAppInstallationNotificationMessage>
{
	/// <inheritdoc/>
	protected override System.Type EqualityContract => typeof(UpdateHesAppInstallationNotificationMessage);

	/// <inheritdoc/>
	public UpdateHesAppInstallationNotificationMessage(IUpdateHesAppInstallationRequestMessage request, IResponseMessage response, Guid targetActorId)
		: base(request, request.Request, response, targetActorId)
	{
	}

	/// <summary>
	/// The payload is read from the "request" property first, then the whole element goes to the
	/// base constructor.
	/// </summary>
	internal UpdateHesAppInstallationNotificationMessage(JsonElement json)
		: base(json.GetHesAppInstallationUpdateRequest("request"), json)
	{
	}

	/// <summary>
	/// The payload lookup passes an empty prefix, not defaultPrefix, with the same namespace
	/// manager; only the base receives defaultPrefix.
	/// </summary>
	internal UpdateHesAppInstallationNotificationMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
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
		// A null prefix lets XmlWriter reuse an in-scope prefix for the 2030.5 namespace or write
		// it as the default namespace.
		await writer.WriteStartElementAsync(null, "UpdateHesAppInstallationNotificationMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
		// Attributes are written right after the start tag, because XmlWriter cannot add
		// attributes once child content has begun.
		await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
		await WriteXmlElementsAsync(writer).ConfigureAwait(false);
		await writer.WriteEndElementAsync().ConfigureAwait(false);
	}

	/// <inheritdoc/>
	[JsonPropertyName("_rt")]
	[XmlElement("_rt")]
	public override string RequestType => "Actors/Devices/Selmelix/Requests/UpdateHesAppInstallation";

	/// <inheritdoc/>
	public override string ToString()
	{
		StringBuilder stringBuilder = new StringBuilder();
		stringBuilder.Append("UpdateHesAppInstallationNotificationMessage");
		stringBuilder.Append(" { ");
		// PrintMembers returns true only when it wrote members, so an empty record prints
		// "UpdateHesAppInstallationNotificationMessage { }" and a non-empty one gets a space
		// before the closing brace.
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
	public bool Equals(UpdateHesAppInstallationNotificationMessage? other)
	{
		// The object cast forces a reference comparison; base.Equals then compares
		// EqualityContract and the base members.
		return ((object)this == other) || base.Equals(other);
	}

	private UpdateHesAppInstallationNotificationMessage(UpdateHesAppInstallationNotificationMessage original)
		: base(original)
	{
	}
}

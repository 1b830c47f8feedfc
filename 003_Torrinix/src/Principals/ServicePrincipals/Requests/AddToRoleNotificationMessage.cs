/*
 * Defines the record for an add-to-role notification, which carries no data of its own.
 * Construction, JSON writing, equality, hashing and printing all defer to NotificationMessage.
 * This type adds its XML element name, a constant "_rt" request type and the record members that
 * keep it a distinct type.
 */
namespace Torrinix.Principals.ServicePrincipals.Requests;

using System;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Messaging;
using Torrinix.Text.Json;

[XmlType
(
	Namespace = "urn:ieee:std:2030.5:ns",
	TypeName = "AddToRoleNotificationMessage"
)]
public sealed record AddToRoleNotificationMessage
:
	NotificationMessage
{
	/// <summary>
	/// Returning this exact type makes record equality treat another record type with the same base
	/// data as unequal.
	/// </summary>
	protected override Type EqualityContract
		=> typeof(AddToRoleNotificationMessage);

	public AddToRoleNotificationMessage
	(
		IAddToRoleRequestMessage request,
		IResponseMessage response,
		Guid targetActorId
	)
	:
		base(request, response, targetActorId)
	{
	}

	/// <summary>
	/// Only code in this assembly can call this constructor; the public
	/// GetAddToRoleNotificationMessage extension methods reach it for outside callers.
	/// </summary>
	internal AddToRoleNotificationMessage(JsonElement json)
	:
		base(json)
	{
	}

	internal AddToRoleNotificationMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
		: base(xmlElement, defaultPrefix, nsmgr)
	{
	}

	public override void ToJson(Utf8JsonWriter writer)
		=> base.ToJson(writer);

	public override async ValueTask ToXmlAsync(XmlWriter writer)
	{
		// Attributes have to follow the start element directly, before any child element, because
		// XmlWriter will not accept attributes once element content has begun.
		await writer.WriteStartElementAsync(null, "AddToRoleNotificationMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(continueOnCapturedContext: false);
		await this.WriteXmlAttributesAsync(writer: writer).ConfigureAwait(continueOnCapturedContext: false);
		await this.WriteXmlElementsAsync(writer: writer).ConfigureAwait(continueOnCapturedContext: false);
		await writer.WriteEndElementAsync().ConfigureAwait(continueOnCapturedContext: false);
	}

	[XmlElement("_rt")]
	[JsonPropertyName("_rt")]
	public override string RequestType
		=> "Principals/ServicePrincipals/Requests/AddToRole";

	/// <summary>
	/// With members printed this gives "AddToRoleNotificationMessage { ... }". Without any it gives
	/// "AddToRoleNotificationMessage { }".
	/// </summary>
	public override string ToString()
	{
		var builder = new StringBuilder();
		builder.Append("AddToRoleNotificationMessage");
		builder.Append(" { ");
		if (PrintMembers(builder))
		{
			builder.Append(' ');
		}

		builder.Append('}');

		return builder.ToString();
	}

	protected override bool PrintMembers(StringBuilder builder)
		=> base.PrintMembers(builder);

	public override int GetHashCode()
		=> base.GetHashCode();

	public bool Equals(AddToRoleNotificationMessage? other)
		=> ReferenceEquals(this, other) || base.Equals(other);

	/// <summary>
	/// With-expressions use this copy constructor; there are no fields of its own to copy.
	/// </summary>
	private AddToRoleNotificationMessage(AddToRoleNotificationMessage original)
		: base(original)
	{
	}
}

/*
 * Defines the request to synchronize a user by email address, adding EmailAddress to
 * RequestMessage. The value is read and written under the name "emailAddress" in four places: the
 * JSON constructor, ToJson, the XML constructor and WriteXmlElementsAsync. A rename must touch all
 * four, or round trips break. ToNotification turns the request into a
 * SynchronizeUserNotificationMessage.
 */
using System;
using System.Collections.Immutable;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;
using System.Xml;
using Torrinix;
using Torrinix.Messaging;
using Torrinix.Text.Json;
using System.Xml.Serialization;

namespace Torrinix.Principals.ServicePrincipals.Requests;

[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "SynchronizeUserRequestMessage")]
public sealed record SynchronizeUserRequestMessage : RequestMessage, ISynchronizeUserRequestMessage
{
	public SynchronizeUserRequestMessage(IMessage correlation, Guid actorId, string emailAddress, RequestSource? source = null)
		: base(correlation, actorId, source)
	{
		EmailAddress = emailAddress;
	}
	internal SynchronizeUserRequestMessage(JsonElement json)
		: base(json)
	{
		EmailAddress = json.GetString("emailAddress");
	}
	internal SynchronizeUserRequestMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
		: base(xmlElement, defaultPrefix, nsmgr)
	{
		EmailAddress = xmlElement.GetStringFromElement("emailAddress", defaultPrefix, nsmgr);
	}
	public override void ToJson(Utf8JsonWriter writer)
	{
		base.ToJson(writer);
		writer.WriteString("emailAddress", EmailAddress);
	}

	public override async ValueTask ToXmlAsync(XmlWriter writer)
	{
		await writer.WriteStartElementAsync(null, "SynchronizeUserRequestMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(continueOnCapturedContext: false);
		await WriteXmlAttributesAsync(writer).ConfigureAwait(continueOnCapturedContext: false);
		await WriteXmlElementsAsync(writer).ConfigureAwait(continueOnCapturedContext: false);
		await writer.WriteEndElementAsync().ConfigureAwait(continueOnCapturedContext: false);
	}
	/// <summary>
	/// The base elements come first and emailAddress last, inside the root element that ToXmlAsync
	/// opens.
	/// </summary>
	public override async ValueTask WriteXmlElementsAsync(XmlWriter writer)
	{
		await base.WriteXmlElementsAsync(writer).ConfigureAwait(continueOnCapturedContext: false);
		await writer.WriteStringToElementAsync("emailAddress", (string)null, (string)null, EmailAddress).ConfigureAwait(continueOnCapturedContext: false);
	}

	[System.Text.Json.Serialization.JsonPropertyName("_t")]
 	[XmlElement("_t")]
 	public override string Type => "Principals/ServicePrincipals/Requests/SynchronizeUser";
	[System.Text.Json.Serialization.JsonPropertyName("emailAddress")]
 	[XmlElement("emailAddress")]
 	public string EmailAddress { get; init; }
	/// <summary>
	/// Pairs this request with the response and the target actor id through the notification's
	/// public constructor.
	/// </summary>
	protected internal override NotificationMessage ToNotification(IResponseMessage response, Guid targetActorId)
	{
		return new SynchronizeUserNotificationMessage(this, response, targetActorId);
	}

	public override string ToString()
	{
		StringBuilder stringBuilder = new StringBuilder();
		stringBuilder.Append("SynchronizeUserRequestMessage");
		stringBuilder.Append(" { ");
		if (PrintMembers(stringBuilder))
		{
			stringBuilder.Append(' ');
		}
		stringBuilder.Append('}');
		return stringBuilder.ToString();
	}

	/// <summary>
	/// Always returns true because EmailAddress is always printed; the comma is added only when the
	/// base printed something, giving "..., EmailAddress = x".
	/// </summary>
	protected override bool PrintMembers(StringBuilder builder)
	{
		if (base.PrintMembers(builder))
		{
			builder.Append(", ");
		}
		builder.Append("EmailAddress = ");
		builder.Append(EmailAddress);
		return true;
	}
	/// <summary>
	/// With a base hash of 2 and a null EmailAddress (hash 0), 2 * -1521134295 wraps to 1252698706
	/// in the default unchecked context.
	/// </summary>
	public override int GetHashCode()
	{
		return base.GetHashCode() * -1521134295 + EqualityComparer<string>.Default.GetHashCode(EmailAddress);
	}
	public bool Equals(SynchronizeUserRequestMessage other)
	{
		// EmailAddress is compared ordinally and case-sensitively, so two requests that differ
		// only in the letter case of the email are unequal.
		return (object)this == other || (base.Equals(other) && EqualityComparer<string>.Default.Equals(EmailAddress, other.EmailAddress));
	}
}

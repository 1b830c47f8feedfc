/*
 * Defines a request record that extends RequestMessage with one Guid, UserProfileId. The JSON and
 * XML readers run the base constructor first and then read "userProfileId". The writers emit the
 * base content first and then the same name, so reading and writing stay symmetric. ToNotification
 * wraps the request in its matching notification type. Equality, hashing, printing and copying all
 * include the id.
 */
namespace Torrinix.Principals.ServicePrincipals.Requests;

using System;
using System.Collections.Generic;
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
	TypeName = "GetB2CUserProfileRequestMessage"
)]
public sealed record GetB2CUserProfileRequestMessage
:
	RequestMessage,
	IGetB2CUserProfileRequestMessage
{
	/// <summary>
	/// Backing field for the init-only UserProfileId; the copy constructor reads and writes it
	/// directly.
	/// </summary>
	private readonly Guid _userProfileId;

	protected override Type EqualityContract
		=> typeof(GetB2CUserProfileRequestMessage);

	/// <summary>
	/// source is optional and goes to the base constructor unchanged.
	/// </summary>
	public GetB2CUserProfileRequestMessage(IMessage correlation, Guid actorId, Guid userProfileId, RequestSource? source = default)
	:
		base(correlation, actorId, source)
	{
		UserProfileId = userProfileId;
	}

	internal GetB2CUserProfileRequestMessage(JsonElement json)
	:
		base(json)
	{
		// Read under the same name that ToJson writes, so a written message reads back with the
		// same id.
		UserProfileId = json.GetGuid
		(
			property: "userProfileId"
		);
	}

	internal GetB2CUserProfileRequestMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
		: base(xmlElement, defaultPrefix, nsmgr)
	{
		this.UserProfileId = xmlElement.GetGuidFromElement(propertyName: "userProfileId", defaultPrefix: defaultPrefix, nsmgr: nsmgr);
	}

	public override void ToJson(Utf8JsonWriter writer)
	{
		base.ToJson(writer);
		// Written after the base properties; because the reader finds it by name, the order
		// affects only the output text.
		JsonElementExtensions.WriteGuid
		(
			writer,
			property: "userProfileId",
			value: UserProfileId
		);
	}

	public override async ValueTask ToXmlAsync(XmlWriter writer)
	{
		await writer.WriteStartElementAsync(null, "GetB2CUserProfileRequestMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(continueOnCapturedContext: false);
		// Attributes must be written before any child element, because XmlWriter rejects
		// attributes once element content has begun.
		await this.WriteXmlAttributesAsync(writer: writer).ConfigureAwait(continueOnCapturedContext: false);
		await this.WriteXmlElementsAsync(writer: writer).ConfigureAwait(continueOnCapturedContext: false);
		await writer.WriteEndElementAsync().ConfigureAwait(continueOnCapturedContext: false);
	}

	/// <summary>
	/// ToXmlAsync calls this inside the type's start element. Base child elements come first, then
	/// userProfileId with no prefix or namespace of its own.
	/// </summary>
	public override async ValueTask WriteXmlElementsAsync(XmlWriter writer)
	{
		await base.WriteXmlElementsAsync
		(
			writer: writer
		)
		.ConfigureAwait(continueOnCapturedContext: false);

		await AsyncXmlElementExtensions.WriteGuidToElementAsync
		(
			writer,
			property: "userProfileId",
			propertyPrefix: default,
			propertyNamespace: default,
			value: UserProfileId
		)
		.ConfigureAwait(continueOnCapturedContext: false);
	}

	/// <summary>
	/// A constant tag serialized as "_t"; it has no setter, so every instance reports the same
	/// value.
	/// </summary>
	[XmlElement("_t")]
	[JsonPropertyName("_t")]
	public override string Type
		=> "Principals/ServicePrincipals/Requests/GetB2CUserProfile";

	[XmlElement("userProfileId")]
	[JsonPropertyName("userProfileId")]
	public Guid UserProfileId
	{
		get => _userProfileId;
		init => _userProfileId = value;
	}

	/// <summary>
	/// Pairs this request with the response and the target actor in a
	/// GetB2CUserProfileNotificationMessage.
	/// </summary>
	protected internal override NotificationMessage ToNotification
	(
		IResponseMessage response,
		Guid targetActorId
	)
		=> new GetB2CUserProfileNotificationMessage
		(
			this,
			response: response,
			targetActorId: targetActorId
		);

	/// <summary>
	/// Gives "GetB2CUserProfileRequestMessage { ... }" followed by a space before "}", since
	/// PrintMembers here always returns true.
	/// </summary>
	public override string ToString()
	{
		var builder = new StringBuilder();
		builder.Append("GetB2CUserProfileRequestMessage");
		builder.Append(" { ");
		if (PrintMembers(builder))
		{
			builder.Append(' ');
		}

		builder.Append('}');

		return builder.ToString();
	}

	/// <summary>
	/// Adds ", " only when the base printed something. It then always appends "UserProfileId = "
	/// and the Guid's default string form, and returns true.
	/// </summary>
	protected override bool PrintMembers(StringBuilder builder)
	{
		if (base.PrintMembers(builder))
		{
			builder.Append(", ");
		}

		builder.Append("UserProfileId = ");
		builder.Append(this.UserProfileId.ToString());

		return true;
	}

	/// <summary>
	/// Multiplies the base hash by a constant and adds the id's hash, so records with equal base
	/// data and equal ids hash the same.
	/// </summary>
	public override int GetHashCode()
		=> base.GetHashCode() * -1521134295 + EqualityComparer<Guid>.Default.GetHashCode(UserProfileId);

	/// <summary>
	/// &amp;&amp; binds tighter than ||. A different reference must pass base equality first, and
	/// only then is UserProfileId compared.
	/// </summary>
	public bool Equals(GetB2CUserProfileRequestMessage? other)
		=> ReferenceEquals(this, other) || base.Equals(other) && EqualityComparer<Guid>.Default.Equals(UserProfileId, other.UserProfileId);

	/// <summary>
	/// With-expressions use this copy constructor. It copies the backing field directly rather than
	/// going through the init accessor.
	/// </summary>
	private GetB2CUserProfileRequestMessage(GetB2CUserProfileRequestMessage original)
		: base(original)
	{
		this._userProfileId = original._userProfileId;
	}
}

using System;
using System.Threading.Tasks;
using System.Xml;
using System.Text.Json;
using System.Text;
using System.Text.Json.Serialization;
using Torrinix.Messaging;
using System.Xml.Serialization;

using Torrinix.Text.Json;
namespace Torrinix.Actors.Sites.Requests;

/// <summary>
/// Message issued to notify a change in a RemoveUtilityContractRequestMessage
/// </summary>
[XmlTypeAttribute(Namespace = "urn:ieee:std:2030.5:ns",TypeName ="RemoveUtilityContractNotificationMessage")]
public sealed record RemoveUtilityContractNotificationMessage : NotificationMessage
{
	/// <inheritdoc/>
	protected override Type EqualityContract => typeof(RemoveUtilityContractNotificationMessage);

	/// <summary>
	/// Initializes new instance of <see cref="RemoveUtilityContractNotificationMessage"/>
	/// </summary>
	/// <param name="request">The request message this is a notification about</param>
	/// <param name="response">The wrapped response</param>
	/// <param name="targetActorId">The id of the target actor that encapsulates representations of the request</param>
	public RemoveUtilityContractNotificationMessage(IRemoveUtilityContractRequestMessage request, IResponseMessage response, Guid targetActorId) : base(request, response, targetActorId) { }

	/// <summary>
	/// Initializes instance based on <see cref="JsonElement"/>
	/// </summary>
	/// <param name="json">The json representation of the value</param>
	internal RemoveUtilityContractNotificationMessage(JsonElement json) : base(json) { }

	/// <summary>
	/// Initializes instance based on xml element
	/// </summary>
	/// <param name="xmlElement">The xml element the object is based on</param>
	/// <param name="defaultPrefix">The default xml prefix</param>
	/// <param name="nsmgr">The xml namespace manager</param>
	internal RemoveUtilityContractNotificationMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(xmlElement, defaultPrefix, nsmgr) { }
	
	/// <inheritdoc/>
	public override void ToJson(Utf8JsonWriter writer)
	{
		// This type has no fields of its own, so its JSON is exactly what the base writes.
		base.ToJson(writer);
	}
	
	/// <inheritdoc/>
	public override async ValueTask ToXmlAsync(XmlWriter writer)
	{
		// The element name and namespace match the XmlType attribute, so the written XML lines up
		// with the type's declared XML name.
		await writer.WriteStartElementAsync(null,"RemoveUtilityContractNotificationMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
		await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
		await WriteXmlElementsAsync(writer).ConfigureAwait(false);
		
		await writer.WriteEndElementAsync().ConfigureAwait(false);
	}
	
	/// <inheritdoc/>
	[JsonPropertyName("_rt")]
	[XmlElement("_rt")]
	public override string RequestType => "Actors/Sites/Requests/RemoveUtilityContract";
	
	///<inheritdoc/>
	public override string ToString()
	{
		var sb = new StringBuilder();
		sb.Append("RemoveUtilityContractNotificationMessage");
		sb.Append(" { ");
		if (PrintMembers(sb))
		{
			sb.Append(' ');
		}
		sb.Append('}');
		return sb.ToString();
	}

	///<inheritdoc/>
	protected override bool PrintMembers(StringBuilder builder)
	{
		// The base result is passed through, so ToString adds the trailing space only when the
		// base printed members.
		return base.PrintMembers(builder);
	}

	/// <inheritdoc/>
	public override int GetHashCode()
	{
		unchecked
		{
			var hashCode = base.GetHashCode();
			// This type adds no fields, so the hash is the base hash unchanged. That keeps it
			// consistent with Equals, which also compares only base state.
			return hashCode;
		}
	}

	/// <inheritdoc/>
	public bool Equals(RemoveUtilityContractNotificationMessage? other)
	{
		// Equality rests entirely on the base fields. Notifications about different requests
		// differ only through what the base compares.
		return ReferenceEquals(this, other) || (base.Equals(other));
	}
}

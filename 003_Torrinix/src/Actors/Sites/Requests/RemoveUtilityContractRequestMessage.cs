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
/// Message issued to request an actor to remove utility contract
/// </summary>
[XmlTypeAttribute(Namespace = "urn:ieee:std:2030.5:ns",TypeName ="RemoveUtilityContractRequestMessage")]
public sealed record RemoveUtilityContractRequestMessage : RequestMessage, IRemoveUtilityContractRequestMessage
{
	/// <inheritdoc/>
	protected override Type EqualityContract => typeof(RemoveUtilityContractRequestMessage);

	/// <summary>
	/// Initializes new instance of <see cref="RemoveUtilityContractRequestMessage"/>
	/// </summary>
	/// <param name="correlation">The originating message, used for tracking</param>
	/// <param name="actorId">The identifier of the target actor. This actor should be a child actor of the message issuer</param>
	/// <param name="utilityContractId">The identifier of the utility contract</param>
	/// <param name="source">The source of the request</param>
	public RemoveUtilityContractRequestMessage(IMessage correlation, Guid actorId, Guid utilityContractId, RequestSource? source = null) : base(correlation, actorId, source) => UtilityContractId = utilityContractId;

	/// <summary>
	/// Initializes instance based on <see cref="JsonElement"/>
	/// </summary>
	/// <param name="json">The json representation of the value</param>
	internal RemoveUtilityContractRequestMessage(JsonElement json) : base(json)
	{
		// This key must stay identical to the one written in ToJson, or a message read back from
		// its own JSON loses its contract id.
		UtilityContractId = json.GetGuid("utilityContractId");
	}

	/// <summary>
	/// Initializes instance based on xml element
	/// </summary>
	/// <param name="xmlElement">The xml element the object is based on</param>
	/// <param name="defaultPrefix">The default xml prefix</param>
	/// <param name="nsmgr">The xml namespace manager</param>
	internal RemoveUtilityContractRequestMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(xmlElement, defaultPrefix, nsmgr)
	{
		// The element name must match the one written in WriteXmlElementsAsync; the prefix and
		// manager passed in resolve it in the standard's namespace.
		UtilityContractId = xmlElement.GetGuidFromElement("utilityContractId", defaultPrefix,nsmgr);
	}
	
	/// <inheritdoc/>
	public override void ToJson(Utf8JsonWriter writer)
	{
		base.ToJson(writer);
		writer.WriteGuid("utilityContractId",UtilityContractId);
	}
	
	/// <inheritdoc/>
	public override async ValueTask ToXmlAsync(XmlWriter writer)
	{
		// The element is written in the same namespace as the XmlType attribute. A null prefix
		// leaves the writer to pick the prefix bound to that namespace.
		await writer.WriteStartElementAsync(null,"RemoveUtilityContractRequestMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
		await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
		await WriteXmlElementsAsync(writer).ConfigureAwait(false);
		
		await writer.WriteEndElementAsync().ConfigureAwait(false);
	}
	
	/// <inheritdoc/>
	public override async ValueTask WriteXmlElementsAsync(XmlWriter writer)
	{
		// The base elements are written first and utilityContractId last, so this message's XML
		// matches the base layout plus one trailing element.
		await base.WriteXmlElementsAsync(writer).ConfigureAwait(false);
		await writer.WriteGuidToElementAsync("utilityContractId",null, null, UtilityContractId).ConfigureAwait(false);
	}
	
	/// <inheritdoc/>
	[JsonPropertyName("_t")]
	[XmlElement("_t")]
	public override string Type => "Actors/Sites/Requests/RemoveUtilityContract";
	
	/// <summary>
	/// The identifier of the utility contract to remove
	/// </summary>
	[JsonPropertyName("utilityContractId")]
	[XmlElement("utilityContractId")]
	public Guid UtilityContractId { get; init; }
	
	/// <inheritdoc/>
	protected internal override NotificationMessage ToNotification(IResponseMessage response, Guid targetActorId) => new RemoveUtilityContractNotificationMessage(this,response,targetActorId);
	
	///<inheritdoc/>
	public override string ToString()
	{
		var sb = new StringBuilder();
		sb.Append("RemoveUtilityContractRequestMessage");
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
		// A separator goes in only when the base printed something. This method always returns
		// true because UtilityContractId is always printed.
		if (base.PrintMembers(builder))
		{
			builder.Append(", ");
		}

		builder.Append(nameof(UtilityContractId));
		builder.Append(" = ");
		builder.Append(UtilityContractId);
		return true;
	}

	/// <inheritdoc/>
	public override int GetHashCode()
	{
		unchecked
		{
			var hashCode = base.GetHashCode();
			// Unchecked arithmetic lets the multiply wrap on overflow instead of throwing; any
			// change to the fields compared in Equals must also change this mix.
			hashCode = (hashCode * -1521134295) + UtilityContractId.GetHashCode();
			return hashCode;
		}
	}

	/// <inheritdoc/>
	public bool Equals(RemoveUtilityContractRequestMessage? other)
	{
		// Two messages are equal only if the base fields and UtilityContractId all match; a null
		// other fails the ReferenceEquals test, so the decision falls to base.Equals.
		return ReferenceEquals(this, other) || (base.Equals(other) && UtilityContractId.Equals(other.UtilityContractId));
	}
}

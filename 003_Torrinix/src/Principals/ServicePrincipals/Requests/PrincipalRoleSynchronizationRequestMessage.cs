/*
 * Carries the request to synchronize roles for one principal. Besides the correlation message,
 * actor id and optional source kept by the RequestMessage base, it holds a single PrincipalId.
 * That value travels through JSON under "principalId", through XML as a principalId child element,
 * and into the ToString output. When a response exists, ToNotification turns the request into a
 * PrincipalRoleSynchronizationNotificationMessage addressed to a target actor.
 */
using Torrinix.Messaging;
using Torrinix.Text.Json;
using System;
using System.Collections.Frozen;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;

using Torrinix.Graph;

namespace Torrinix.Principals.ServicePrincipals.Requests;

[XmlType("PrincipalRoleSynchronizationRequestMessage", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record PrincipalRoleSynchronizationRequestMessage : RequestMessage, IPrincipalRoleSynchronizationRequestMessage
{
	public PrincipalRoleSynchronizationRequestMessage(IMessage correlation, Guid actorId, Guid principalId, RequestSource? source = default) : base(correlation, actorId, source)
	{
		this.PrincipalId = principalId;
	}
	internal PrincipalRoleSynchronizationRequestMessage(JsonElement json) : base(json)
	{
		// The key read here must stay equal to the one ToJson writes, or a JSON round trip loses
		// the PrincipalId.
		this.PrincipalId = json.GetGuid("principalId");
	}
	internal PrincipalRoleSynchronizationRequestMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(xmlElement, defaultPrefix, nsmgr)
	{
		this.PrincipalId = xmlElement.GetGuidFromElement("principalId", defaultPrefix, nsmgr);
	}
	public override void ToJson(Utf8JsonWriter writer)
	{
		base.ToJson(writer);
		writer.WriteGuid("principalId", PrincipalId);
	}
	public override async ValueTask ToXmlAsync(XmlWriter writer)
	{
		await writer.WriteStartElementAsync(default, "PrincipalRoleSynchronizationRequestMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
		await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
		await WriteXmlElementsAsync(writer).ConfigureAwait(false);
		await writer.WriteEndElementAsync().ConfigureAwait(false);
	}
	/// <summary>
	/// Base elements are written first, so principalId follows every inherited child element inside
	/// the element that ToXmlAsync opens.
	/// </summary>
	public override async ValueTask WriteXmlElementsAsync(XmlWriter writer)
	{
		await base.WriteXmlElementsAsync(writer).ConfigureAwait(false);
		await writer.WriteGuidToElementAsync("principalId", default, default, PrincipalId).ConfigureAwait(false);
	}
	[JsonPropertyName("_t")]
	[XmlElement("_t")]
	public override string Type => "Principals/ServicePrincipals/Requests/PrincipalRoleSynchronization";
	[JsonPropertyName("principalId")]
	[XmlElement("principalId")]
	public Guid PrincipalId { get; init; }
	protected internal override NotificationMessage ToNotification(IResponseMessage response, Guid targetActorId)
	{
		return new PrincipalRoleSynchronizationNotificationMessage(this, response, targetActorId);
	}
	public override string ToString()
	{
		var builder = new StringBuilder();
		builder.Append("PrincipalRoleSynchronizationRequestMessage");
		builder.Append(" { ");
		if (PrintMembers(builder))
		{
			builder.Append(' ');
		}
		builder.Append('}');
		return builder.ToString();
	}
	protected override bool PrintMembers(StringBuilder builder)
	{
		// The comma is added only when the base printed something. The method always returns true
		// because PrincipalId is printed in every case, so the output ends in "..., PrincipalId =
		// <guid>", which ToString then wraps in the type name and braces.
		if (base.PrintMembers(builder))
		{
			builder.Append(", ");
		}
		builder.Append("PrincipalId = ");
		builder.Append(PrincipalId.ToString());
		return true;
	}
}

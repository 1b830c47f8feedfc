/*
 * Defines the notification form of a principal role synchronization exchange. It is built from the
 * request, its response and the target actor id, all handed to the NotificationMessage base, or it
 * is rebuilt from JSON or XML by the base. It adds no fields of its own, so its JSON output and
 * member printing come entirely from the base. Its own work is the XML wrapper element and the
 * request type tag.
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

namespace Torrinix.Principals.ServicePrincipals.Requests;

[XmlType("PrincipalRoleSynchronizationNotificationMessage", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record PrincipalRoleSynchronizationNotificationMessage : NotificationMessage
{
	public PrincipalRoleSynchronizationNotificationMessage(IPrincipalRoleSynchronizationRequestMessage request, IResponseMessage response, Guid targetActorId) : base(request, response, targetActorId)
	{
	}
	internal PrincipalRoleSynchronizationNotificationMessage(JsonElement json) : base(json)
	{
	}
	internal PrincipalRoleSynchronizationNotificationMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(xmlElement, defaultPrefix, nsmgr)
	{
	}
	public override void ToJson(Utf8JsonWriter writer)
	{
		base.ToJson(writer);
	}
	/// <summary>
	/// Writes the start element in the urn:ieee:std:2030.5:ns namespace, then the attributes, then
	/// the child elements, then closes it. Attributes must come before elements, because an
	/// XmlWriter accepts attributes only while the start tag is still open.
	/// </summary>
	public override async ValueTask ToXmlAsync(XmlWriter writer)
	{
		await writer.WriteStartElementAsync(default, "PrincipalRoleSynchronizationNotificationMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
		await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
		await WriteXmlElementsAsync(writer).ConfigureAwait(false);
		await writer.WriteEndElementAsync().ConfigureAwait(false);
	}
	[JsonPropertyName("_rt")]
	[XmlElement("_rt")]
	public override string RequestType => "Principals/ServicePrincipals/Requests/PrincipalRoleSynchronization";
	public override string ToString()
	{
		var builder = new StringBuilder();
		builder.Append("PrincipalRoleSynchronizationNotificationMessage");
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
		return base.PrintMembers(builder);
	}
}

using System;
using System.Text;
using System.Threading.Tasks;
using System.Linq;
using System.Text.Json;
using Torrinix.Actors;
using Torrinix.Actors.Devices.Requests;
using Torrinix.Messaging;
using System.Text.Json.Serialization;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;
using Torrinix.Text.Json;
namespace Torrinix.Actors.Devices.Selmelix.Protocol.Requests;


/// <summary>
/// Records this type's XML name under the IEEE 2030.5 namespace; ToXmlAsync writes the same name
/// and namespace by hand, so a change to one must be made in both.
/// </summary>
[XmlType("SelmelixStopPhaseRequestMessage", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record SelmelixStopPhaseRequestMessage : DeviceRequestMessage<ISelmelixStopPhaseRequest>, ISelmelixStopPhaseRequestMessage
{ 
	/// <summary>
	/// Returning this exact type keeps a request from comparing equal to another record type built
	/// on the same base members.
	/// </summary>
	protected override Type EqualityContract => typeof(SelmelixStopPhaseRequestMessage);
  
	public SelmelixStopPhaseRequestMessage(IMessage correlation, Guid actorId, ISelmelixStopPhaseRequest request , RequestSource? source = null) : base(correlation, actorId, request , source) { } 
  
	/// <summary>
	/// The inner request is read from the "request" property before the base reads the shared
	/// message fields from the same JSON object.
	/// </summary>
	internal SelmelixStopPhaseRequestMessage(JsonElement json) : base(json.GetSelmelixStopPhaseRequest("request"), json) { } 
  
	/// <summary>
	/// The inner request is read from the "request" child element with the given prefix, and the
	/// base reads the shared fields using the same prefix.
	/// </summary>
	internal SelmelixStopPhaseRequestMessage(System.Xml.XmlElement xmlElement, string defaultPrefix, System.Xml.XmlNamespaceManager nsmgr ) : base(xmlElement.GetSelmelixStopPhaseRequestFromElement("request",defaultPrefix,nsmgr), xmlElement, defaultPrefix, nsmgr) { } 
 
	public override void ToJson       (System.Text.Json.Utf8JsonWriter writer) => base.ToJson(writer);

	public override async ValueTask ToXmlAsync(System.Xml.XmlWriter writer)
	{
		// The element name and namespace match the XmlType attribute, so a written message can be
		// read back under the same name.
		await writer.WriteStartElementAsync(default, "SelmelixStopPhaseRequestMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);

		// Attributes must come before child elements, because an XmlWriter cannot add attributes
		// once element content has begun.
		await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
		await WriteXmlElementsAsync  (writer).ConfigureAwait(false);

		await writer.WriteEndElementAsync   ( ).ConfigureAwait(false);
	}

		/// <summary>
	/// Concrete Type::Actors/Devices/Selmelix/Protocol/Requests/SelmelixStopPhase 
	/// </summary>
	[JsonPropertyName("_t"), XmlElement("_t")] public override string Type => "Actors/Devices/Selmelix/Protocol/Requests/SelmelixStopPhase";
		
	/// <summary>
	/// Builds the notification that is sent once this request has been answered, carrying this
	/// request, the response and the target actor.
	/// </summary>
	protected internal override NotificationMessage ToNotification(IResponseMessage response, Guid targetActorId) =>
		new SelmelixStopPhaseNotificationMessage((ISelmelixStopPhaseRequestMessage)this, response, targetActorId);
 
	/// <summary>
	/// Returns a string representation of the <see cref="SelmelixStopPhaseRequestMessage"/>.
	/// </summary>
	/// <returns></returns>
	public override string ToString()
	{
		var sb = new System.Text.StringBuilder();

		sb.Append("SelmelixStopPhaseRequestMessage");

		sb.Append(" { ");
		// A space is added before the closing brace only when members were printed, which gives "{
		// }" for an empty member list and "{ a = 1 }" otherwise.
		if (PrintMembers(sb))
			sb.Append(' ');
		sb.Append('}');
		return sb.ToString();
	}

	/// <summary>
	/// Prints the members that are unique to the sub-clas
	/// </summary>
	/// <param name="builder"></param>
	/// <returns></returns>
	protected override bool PrintMembers(System.Text.StringBuilder builder)
	{
		return base.PrintMembers(builder);
	}

	/// <summary>
	/// Returns a value indicating whether or not the current record is value equal to another object.
	/// </summary>
	/// <param name="other">
	/// The record to compare with the current record.
	/// </param>
	/// <remarks>
	/// Serves as the default implementation of <see cref="M:System.IEquatable`1.Equals()"/>.
	/// </remarks>
	/// <returns>
	/// <code>
	/// true
	/// </code>
	/// if the current record is value equal to the <paramref name="other"/>
	/// parameter; otherwise,
	/// <code>
	/// false
	/// </code>
	/// .
	/// </returns>
	public bool Equals(SelmelixStopPhaseRequestMessage? other) =>
		ReferenceEquals(this, other) || base.Equals(other);


	/// <summary>
	/// Only base state takes part in the hash, matching Equals, which adds no fields of its own.
	/// </summary>
	public override int GetHashCode()
	{
		return base.GetHashCode();
	}

	private SelmelixStopPhaseRequestMessage(SelmelixStopPhaseRequestMessage original): base(original)
	{ }
}

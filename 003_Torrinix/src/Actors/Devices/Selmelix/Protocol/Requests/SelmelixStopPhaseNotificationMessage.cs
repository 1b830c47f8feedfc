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
/// Shares the IEEE 2030.5 namespace with the request message, and ToXmlAsync writes the same name
/// by hand.
/// </summary>
[XmlType("SelmelixStopPhaseNotificationMessage", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record SelmelixStopPhaseNotificationMessage : NotificationMessage
{ 
	/// <summary>
	/// Keeps a notification from comparing equal to other notification types that carry the same
	/// base state.
	/// </summary>
	protected override Type EqualityContract => typeof(SelmelixStopPhaseNotificationMessage);
  
	/// <summary>
	/// Accepts only the stop-phase request interface, so this notification can only be built for a
	/// stop-phase request.
	/// </summary>
	public SelmelixStopPhaseNotificationMessage(ISelmelixStopPhaseRequestMessage request, IResponseMessage response, Guid targetActorId) : base(request, response, targetActorId) { } 
  
	internal SelmelixStopPhaseNotificationMessage(JsonElement json) :	base(json) {    }
  
	internal SelmelixStopPhaseNotificationMessage(System.Xml.XmlElement xmlElement, string defaultPrefix, System.Xml.XmlNamespaceManager nsmgr ) : base(xmlElement, defaultPrefix, nsmgr) { } 
 
	public override void ToJson       (System.Text.Json.Utf8JsonWriter writer) => base.ToJson(writer);

	public override async ValueTask ToXmlAsync(System.Xml.XmlWriter writer)
	{
		// The name and namespace must stay the same as the XmlType attribute for the XML round
		// trip to work.
		await writer.WriteStartElementAsync(default, "SelmelixStopPhaseNotificationMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);

		// Attributes are written before elements because the writer rejects attributes after child
		// content.
		await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
		await WriteXmlElementsAsync  (writer).ConfigureAwait(false);

		await writer.WriteEndElementAsync   ( ).ConfigureAwait(false);
	}

   	/// <summary>
   	/// This value has to stay equal to the request's Type string so that a notification can be
   	/// matched back to the kind of request it answers.
   	/// </summary>
   	[JsonPropertyName("_rt"), XmlElement("_rt")] public override string RequestType => "Actors/Devices/Selmelix/Protocol/Requests/SelmelixStopPhase";
  
	/// <summary>
	/// Returns a string representation of the <see cref="SelmelixStopPhaseNotificationMessage"/>.
	/// </summary>
	/// <returns></returns>
	public override string ToString()
	{
		var sb = new System.Text.StringBuilder();

		sb.Append("SelmelixStopPhaseNotificationMessage");

		sb.Append(" { ");
		// A space is added only when PrintMembers reports output, so an empty body prints as "{
		// }".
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
	public bool Equals(SelmelixStopPhaseNotificationMessage? other) =>
		ReferenceEquals(this, other) || base.Equals(other);


	/// <summary>
	/// Hashes base state only, which keeps it in step with Equals.
	/// </summary>
	public override int GetHashCode()
	{
		return base.GetHashCode();
	}

	private SelmelixStopPhaseNotificationMessage(SelmelixStopPhaseNotificationMessage original): base(original)
	{ }
}

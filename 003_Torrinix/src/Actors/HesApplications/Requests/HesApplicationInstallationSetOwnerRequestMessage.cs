/*
 * Carries an IHesApplicationInstallationSetOwnerRequest payload to the actor identified by
 * actorId, together with a correlation message and an optional source, on top of
 * GrainRequestMessage. The JSON and XML constructors first read the payload from the property
 * named "request" through the generated extension methods, then let the base read the remaining
 * fields from the same node. ToNotification pairs this request with a response and a target actor
 * id in a HesApplicationInstallationSetOwnerNotificationMessage, whose RequestType holds the same
 * route string as this type's Type. Serialization, printing and equality all defer to the base.
 */
namespace Torrinix.Actors.HesApplications.Requests;

using System;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Actors.Requests;
using Torrinix.Graph;
using Torrinix.Messaging;

/// <summary>
/// Namespace and TypeName must stay aligned with the element name and namespace written in
/// ToXmlAsync.
/// </summary>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = nameof(HesApplicationInstallationSetOwnerRequestMessage))]
public sealed record HesApplicationInstallationSetOwnerRequestMessage : GrainRequestMessage<IHesApplicationInstallationSetOwnerRequest>, IHesApplicationInstallationSetOwnerRequestMessage
{
	#region Constructors

	/// <summary>
	/// Initializes a new instance of the <see cref="HesApplicationInstallationSetOwnerRequestMessage"/> class.
	/// </summary>
	public HesApplicationInstallationSetOwnerRequestMessage(IMessage correlation, Guid actorId, IHesApplicationInstallationSetOwnerRequest request, RequestSource? source = default)
		: base(correlation: correlation, actorId: actorId, request: request, source: source)
	{
	}
	#endregion

	#region Json Constructor
	/// <summary>
	/// Initializes a new instance of the <see cref="HesApplicationInstallationSetOwnerRequestMessage"/> class using the Json element.
	/// </summary>
	internal HesApplicationInstallationSetOwnerRequestMessage(JsonElement json)
		: base(request: json.GetHesApplicationInstallationSetOwnerRequest("request"), json: json)
	{
	}
	#endregion

	#region Xml Constructor
	/// <summary>
	/// Initializes a new instance of the <see cref="HesApplicationInstallationSetOwnerRequestMessage"/> class using the XmlElement.
	/// </summary>
	internal HesApplicationInstallationSetOwnerRequestMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
		: base(request: xmlElement.GetHesApplicationInstallationSetOwnerRequestFromElement(propertyName: "request", defaultPrefix: defaultPrefix, nsmgr: nsmgr), xmlElement: xmlElement, defaultNamespace: defaultPrefix, nsmgr: nsmgr)
	{
	}
	#endregion

	#region Serialization Methods
	/// <inheritdoc/>
	public override void ToJson(Utf8JsonWriter writer)
	{
		// The payload and envelope fields are written by GrainRequestMessage; nothing extra is
		// emitted here.
		base.ToJson(writer);
	}

	/// <inheritdoc/>
	public override async ValueTask ToXmlAsync(XmlWriter writer)
	{
		// Opens a wrapper element named after this record, in the same namespace that the XmlType
		// attribute declares.
		await writer.WriteStartElementAsync(null, nameof(HesApplicationInstallationSetOwnerRequestMessage), "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
		// Attributes go first, because once child elements are written the XmlWriter refuses
		// further attributes on this element.
		await this.WriteXmlAttributesAsync(writer).ConfigureAwait(false);
		// The payload and the other child elements come from the base and land inside the wrapper
		// element.
		await this.WriteXmlElementsAsync(writer).ConfigureAwait(false);
		await writer.WriteEndElementAsync().ConfigureAwait(false);
	}
	#endregion
	#region Message Properties
	/// <inheritdoc/>
	[JsonPropertyName("_t")]
	[XmlElement("_t")]
	public override string Type => "Actors/HesApplications/Requests/HesApplicationInstallationSetOwner";
	#endregion

	#region Conversion Methods
	/// <inheritdoc/>
	protected internal override NotificationMessage ToNotification(IResponseMessage response, Guid targetActorId)
		=> new HesApplicationInstallationSetOwnerNotificationMessage(request: this, response: response, targetActorId: targetActorId);
	#endregion

	#region ToString Method
	/// <inheritdoc/>
	public override string ToString()
	{
		// Produces "HesApplicationInstallationSetOwnerRequestMessage { ... }" using only the
		// members that the base prints.
		var builder = new StringBuilder();
		builder.Append(nameof(HesApplicationInstallationSetOwnerRequestMessage));
		builder.Append(" { ");
		// When the base prints at least one member, a space is added before the closing brace;
		// otherwise the result is "HesApplicationInstallationSetOwnerRequestMessage { }".
		if (this.PrintMembers(builder))
		{
			builder.Append(' ');
		}
		builder.Append('}');
		return builder.ToString();
	}

	/// <inheritdoc/>
	protected override bool PrintMembers(StringBuilder builder)
		=> base.PrintMembers(builder);
	#endregion

	#region Equality Members
	/// <inheritdoc/>
	protected override System.Type EqualityContract => typeof(HesApplicationInstallationSetOwnerRequestMessage);

	/// <inheritdoc/>
	public override int GetHashCode() => base.GetHashCode();


	/// <inheritdoc/>
	public bool Equals(HesApplicationInstallationSetOwnerRequestMessage? other)
		=> ReferenceEquals(this, other) || base.Equals(other);
	#endregion

	#region Copy Constructor
	/// <summary>
	/// Initializes a new instance of the <see cref="HesApplicationInstallationSetOwnerRequestMessage"/> class using the original.
	/// </summary>
	private HesApplicationInstallationSetOwnerRequestMessage(HesApplicationInstallationSetOwnerRequestMessage original)
		: base(original: original)
	{
	}
	#endregion
}

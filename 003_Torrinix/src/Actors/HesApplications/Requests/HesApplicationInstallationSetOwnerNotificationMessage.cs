/*
 * Represents the notification raised when a set-owner request on a HES application installation
 * has been answered, carrying the request, its response and the actor to notify. Instances come
 * from the public constructor, from a JsonElement or XmlElement, or from the record copy
 * constructor, and each one passes straight to NotificationMessage, which holds the state. JSON
 * output is left entirely to the base, while XML output wraps the base attributes and child
 * elements in an element named after this type. RequestType supplies the fixed route string that
 * identifies the kind of request behind the notification.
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
/// TypeName equals the local name written by ToXmlAsync, so the serializer metadata and the
/// hand-written element stay in step only while both use nameof of this type.
/// </summary>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = nameof(HesApplicationInstallationSetOwnerNotificationMessage))]
public sealed record HesApplicationInstallationSetOwnerNotificationMessage : NotificationMessage
{
	#region Constructors

	/// <summary>
	/// Initializes a new instance of the <see cref="HesApplicationInstallationSetOwnerNotificationMessage"/> class.
	/// </summary>
	public HesApplicationInstallationSetOwnerNotificationMessage(IHesApplicationInstallationSetOwnerRequestMessage request, IResponseMessage response, Guid targetActorId)
		: base(request: request, response: response, targetActorId: targetActorId)
	{
	}
	#endregion

	#region Json Constructor
	/// <summary>
	/// Initializes a new instance of the <see cref="HesApplicationInstallationSetOwnerNotificationMessage"/> class using the Json element.
	/// </summary>
	internal HesApplicationInstallationSetOwnerNotificationMessage(JsonElement json)
		: base(json: json)
	{
	}
	#endregion

	#region Xml Constructor
	/// <summary>
	/// Initializes a new instance of the <see cref="HesApplicationInstallationSetOwnerNotificationMessage"/> class using the XmlElement.
	/// </summary>
	internal HesApplicationInstallationSetOwnerNotificationMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
		: base(xmlElement: xmlElement, defaultPrefix: defaultPrefix, nsmgr: nsmgr)
	{
	}
	#endregion

	#region Serialization Methods
	/// <inheritdoc/>
	public override void ToJson(Utf8JsonWriter writer)
	{
		// No members are added at this level, so the JSON form is exactly what NotificationMessage
		// writes.
		base.ToJson(writer);
	}

	/// <inheritdoc/>
	public override async ValueTask ToXmlAsync(XmlWriter writer)
	{
		// A null prefix lets the writer choose or reuse a prefix bound to the namespace URI; the
		// local name is the type name, matching the XmlType attribute.
		await writer.WriteStartElementAsync(null, nameof(HesApplicationInstallationSetOwnerNotificationMessage), "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
		// Attributes have to come right after the start element, because XmlWriter rejects
		// attributes once child content has been written.
		await this.WriteXmlAttributesAsync(writer).ConfigureAwait(false);
		await this.WriteXmlElementsAsync(writer).ConfigureAwait(false);
		// Closes the element opened above, so everything the base wrote ends up nested inside it.
		await writer.WriteEndElementAsync().ConfigureAwait(false);
	}
	#endregion

	#region Message Properties
	/// <inheritdoc/>
	[JsonPropertyName("_rt")]
	[XmlElement("_rt")]
	public override string RequestType => "Actors/HesApplications/Requests/HesApplicationInstallationSetOwner";
	#endregion

	#region ToString Method
	/// <inheritdoc/>
	public override string ToString()
	{
		// Builds the record-style text by hand with this type's name, because the sealed record's
		// PrintMembers only forwards to the base.
		var builder = new StringBuilder();
		builder.Append(nameof(HesApplicationInstallationSetOwnerNotificationMessage));
		builder.Append(" { ");
		// PrintMembers reports whether it wrote anything; with members the output reads "Name { A
		// = 1 }", and with none it reads "Name { }".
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
	public override int GetHashCode() => base.GetHashCode();
	/// <inheritdoc/>
	public bool Equals(HesApplicationInstallationSetOwnerNotificationMessage? other)
		=> ReferenceEquals(this, other) || base.Equals(other);
	#endregion

	#region Copy Constructor
	/// <summary>
	/// Initializes a new instance of the <see cref="HesApplicationInstallationSetOwnerNotificationMessage"/> class using the original.
	/// </summary>
	private HesApplicationInstallationSetOwnerNotificationMessage(HesApplicationInstallationSetOwnerNotificationMessage original)
		: base(original: original)
	{
	}
	#endregion
}

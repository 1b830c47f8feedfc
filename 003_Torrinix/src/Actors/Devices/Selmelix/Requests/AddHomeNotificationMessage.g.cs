using Torrinix.Actors.Devices.Home;
using Torrinix.Messaging;
using System;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix.Requests;

/// <summary>
/// All knowledge of an Actor's notification message JSON serialization and deserialization should be found here.
/// <para>
/// This type should never referenced as a strongly typed object outside of Torrinix.Actors. 
/// Use INotificationMessage instead where possible.
/// </para>
/// </summary>
[XmlType("AddHomeNotificationMessage", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record AddHomeNotificationMessage : NotificationMessage<Home.IHomeDefinition>, IEquatable<AddHomeNotificationMessage> {
	protected override Type? EqualityContract => typeof(AddHomeNotificationMessage);
	public AddHomeNotificationMessage(IAddHomeRequestMessage request, IResponseMessage response, Guid targetActorId) : base(request, ((IRequestMessage<Home.IHomeDefinition>)request).Request, response, targetActorId) { }

	internal AddHomeNotificationMessage(JsonElement json) : base(json.GetHomeDefinition("request"), json) {}

	internal AddHomeNotificationMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(xmlElement.GetHomeDefinitionFromElement("request", "", nsmgr), xmlElement, defaultPrefix, nsmgr) {}

	/// <inheritdoc/>
	public override void ToJson(Utf8JsonWriter writer) {
		base.ToJson(writer);
	}

	/// <inheritdoc/>
	public override async ValueTask ToXmlAsync(XmlWriter writer) {
		await writer.WriteStartElementAsync(null, "AddHomeNotificationMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
		await this.WriteXmlAttributesAsync(writer).ConfigureAwait(false);
		await this.WriteXmlElementsAsync(writer).ConfigureAwait(false);
		await writer.WriteEndElementAsync().ConfigureAwait(false);
	}

	[JsonPropertyName("_rt"), XmlElement("_rt")]
	public override string RequestType => "Actors/Devices/Selmelix/Requests/AddHome";

	/// <inheritdoc/>
	public override string ToString() {
		var builder = new StringBuilder();
		builder.Append("AddHomeNotificationMessage");
		builder.Append(" { ");
		if (PrintMembers(builder)) {
			builder.Append(' ');
		}
		builder.Append('}');
		return builder.ToString();
	}

	protected override bool PrintMembers(StringBuilder builder) {
		return base.PrintMembers(builder);
	}

	/// <inheritdoc/>
	public override int GetHashCode() => base.GetHashCode();

	/// <inheritdoc/>
	public bool Equals(AddHomeNotificationMessage? other) => ReferenceEquals(this, other) || base.Equals(other);

	private AddHomeNotificationMessage(AddHomeNotificationMessage original) : base(original) {}
}

using System;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Actors.Devices.Selmelix.Requests;
using Torrinix.Messaging;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Requests;

[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "AlterDigitalTwinStateNotificationMessage")]
public sealed record AlterDigitalTwinStateNotificationMessage : NotificationMessage, IEquatable<global::Torrinix.Actors.Devices.Selmelix.Requests.AlterDigitalTwinStateNotificationMessage>
{
	protected override Type EqualityContract => typeof(AlterDigitalTwinStateNotificationMessage);
    public AlterDigitalTwinStateNotificationMessage(IAlterDigitalTwinStateRequestMessage request, IResponseMessage response, Guid targetActorId) : base(request, response, targetActorId)
    { }
	 
	internal AlterDigitalTwinStateNotificationMessage(JsonElement json) : base(json)
	{
	}
	
	internal AlterDigitalTwinStateNotificationMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(xmlElement, defaultPrefix, nsmgr)
	{
	}
	
	public override void ToJson(Utf8JsonWriter writer)
	{
		base.ToJson(writer);
	}

	public override async ValueTask ToXmlAsync(XmlWriter writer)
	{
		await writer.WriteStartElementAsync(null, "AlterDigitalTwinStateNotificationMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
		await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
		await WriteXmlElementsAsync(writer).ConfigureAwait(false);
		await writer.WriteEndElementAsync().ConfigureAwait(false);
	}

	[XmlElement("_rt")]
	[JsonPropertyName("_rt")]
	public override string RequestType => "Actors/Devices/Selmelix/Requests/AlterDigitalTwinState";

	
	public override string ToString()
	{
		StringBuilder stringBuilder = new StringBuilder();
		stringBuilder.Append("AlterDigitalTwinStateNotificationMessage");
		stringBuilder.Append(" { ");
		if (PrintMembers(stringBuilder))
		{
			stringBuilder.Append(' ');
		}
		stringBuilder.Append('}');
		return stringBuilder.ToString();
	}

	protected override bool PrintMembers(StringBuilder builder) => base.PrintMembers(builder);

	public override int GetHashCode() => base.GetHashCode();

	public bool Equals(global::Torrinix.Actors.Devices.Selmelix.Requests.AlterDigitalTwinStateNotificationMessage? other) => (object)this == other || base.Equals(other);

	private AlterDigitalTwinStateNotificationMessage(AlterDigitalTwinStateNotificationMessage original) : base(original)
	{
	}
}

/*
 * Holds a request that adds one electric vehicle id to the fields of RequestMessage. It can be
 * built directly, or parsed from JSON or XML through the internal constructors. In both formats
 * the id is written under the electricVehicleId name after the base output. ToNotification turns a
 * request into the matching notification record. Equality, hashing and printing all include the
 * id, so two requests that differ only in the vehicle id are not equal.
 */
namespace Torrinix.Actors.Sites.Requests;

using System;
using System.Collections.Generic;
using System.Text;
using System.Text.Json;
using System.Xml;
using Torrinix.Graph;
using Messaging;
using Text.Json;
using System.Text.Json.Serialization;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using System.Threading.Tasks;
using System.Xml.XPath;
using Actors.Sites;

[XmlType(
    Namespace = "urn:ieee:std:2030.5:ns",
    TypeName = "RemoveElectricVehicleRequestMessage")]
public sealed record RemoveElectricVehicleRequestMessage :
    RequestMessage,
    IRemoveElectricVehicleRequestMessage
{
    /// <summary>
    /// The correlation, actorId and source go to the base; when no source is given, null is passed
    /// on.
    /// </summary>
    public RemoveElectricVehicleRequestMessage(
        IMessage correlation,
        Guid actorId,
        Guid electricVehicleId,
        RequestSource? source = null) : base(correlation, actorId, source)
    {
        ElectricVehicleId = electricVehicleId;
    }
    internal RemoveElectricVehicleRequestMessage(JsonElement json) : base(json)
    {
        // The key must match the one ToJson writes, or a written message will not read back.
        ElectricVehicleId = json.GetGuid("electricVehicleId");

    }
    internal RemoveElectricVehicleRequestMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(xmlElement, defaultPrefix, nsmgr)
    {
        // The id is looked up through the caller's defaultPrefix and nsmgr, as the base
        // constructor does for its fields.
        ElectricVehicleId = xmlElement.GetGuidFromElement("electricVehicleId", defaultPrefix, nsmgr);
    }
    public override void ToJson(Utf8JsonWriter writer)
    {
        // The base output comes first and the id follows it.
        base.ToJson(writer);
        writer.WriteGuid("electricVehicleId", ElectricVehicleId);
    }

    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        await writer.WriteStartElementAsync(null, "RemoveElectricVehicleRequestMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// The base elements come first, then the id element, matching the read order of the XML
    /// constructor.
    /// </summary>
    public override async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        await base.WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteGuidToElementAsync("electricVehicleId", null, null, ElectricVehicleId).ConfigureAwait(false);
    }

    /// <summary>
    /// The type of request
    /// </summary>
    [JsonPropertyName("_t")]
    [XmlElement("_t")]
    public override string Type => "Actors/Sites/Requests/RemoveElectricVehicle";

    [JsonPropertyName("electricVehicleId")]
    [XmlElement("electricVehicleId")]
    public Guid ElectricVehicleId { get; init; }

    /// <summary>
    /// Pairs this request with its response and target actor in the notification type that belongs
    /// to this request.
    /// </summary>
    protected internal override NotificationMessage ToNotification(IResponseMessage response, Guid targetActorId)
    {
        return new RemoveElectricVehicleNotificationMessage(this, response, targetActorId);
    }

    public override string ToString()
    {
        var builder = new StringBuilder();
        builder.Append(nameof(RemoveElectricVehicleRequestMessage));
        builder.Append(" { ");
        if (PrintMembers(builder))
            builder.Append(' ');
        builder.Append('}');
        return builder.ToString();
    }

    /// <summary>
    /// ", " is added only when the base printed something, and the id is always printed. Returning
    /// true makes ToString add a space before "}". If the base prints nothing, the result reads
    /// "RemoveElectricVehicleRequestMessage { ElectricVehicleId = &lt;guid&gt; }".
    /// </summary>
    protected override bool PrintMembers(StringBuilder builder)
    {
        if (base.PrintMembers(builder))
            builder.Append(", ");
        builder.Append("ElectricVehicleId = ");
        builder.Append(ElectricVehicleId.ToString());

        return true;
    }

    public override int GetHashCode()
    {
        // The base hash is mixed with the id's hash, so requests with equal base fields but
        // different ids usually hash apart. The multiplication wraps on overflow unless checked
        // arithmetic is turned on.
        return -1521134295 * (base.GetHashCode()) + EqualityComparer<Guid>.Default.GetHashCode(ElectricVehicleId);
    }

    /// <summary>
    /// The base fields must be equal and the ids must match; a null other fails at the base
    /// comparison before other.ElectricVehicleId is read.
    /// </summary>
    public bool Equals(RemoveElectricVehicleRequestMessage? other) => ReferenceEquals(this, other) || (base.Equals(other) && EqualityComparer<Guid>.Default.Equals(ElectricVehicleId, other.ElectricVehicleId));

    /// <summary>
    /// Copy constructor used by with-expressions, which carries the id into the clone.
    /// </summary>
    private RemoveElectricVehicleRequestMessage(RemoveElectricVehicleRequestMessage original) : base(original)
    {
        ElectricVehicleId = original.ElectricVehicleId;
    }
}

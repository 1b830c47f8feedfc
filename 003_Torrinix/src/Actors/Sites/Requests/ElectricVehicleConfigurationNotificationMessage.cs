/*
 * Notification record that carries an electric vehicle configuration request together with a
 * response and a target actor id, all held by the base NotificationMessage. It declares no state
 * of its own. Construction from code, JSON or XML, JSON output, hashing and equality all pass to
 * the base. It adds only its XML element name and the fixed RequestType string.
 */
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using Torrinix.Messaging;
using System.Xml.Serialization;
using System.Xml;

namespace Torrinix.Actors.Sites.Requests;

[XmlType(TypeName = "ElectricVehicleConfigurationNotificationMessage", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record ElectricVehicleConfigurationNotificationMessage
                   : NotificationMessage, IEquatable<ElectricVehicleConfigurationNotificationMessage>
{
    /// <summary>
    /// Fixes the record equality type, so a base-typed comparison against another notification kind
    /// fails even when the shared members match.
    /// </summary>
    protected override Type EqualityContract => typeof(ElectricVehicleConfigurationNotificationMessage);

    public ElectricVehicleConfigurationNotificationMessage(IElectricVehicleConfigurationRequestMessage request,
                                                           IResponseMessage response,
                                                           Guid targetActorId) : base(request, response, targetActorId) 
    { }

    internal ElectricVehicleConfigurationNotificationMessage(JsonElement json) : base(json) { }
    internal ElectricVehicleConfigurationNotificationMessage(XmlElement xmlElement, string defaultPrefix, 
                                                             XmlNamespaceManager nsmgr) : base(xmlElement, defaultPrefix, nsmgr) { }

    public override void ToJson(Utf8JsonWriter writer)
    {
        base.ToJson(writer);
    }

    public override async ValueTask ToXmlAsync(System.Xml.XmlWriter writer)
    {
        await writer.WriteStartElementAsync(null, "ElectricVehicleConfigurationNotificationMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        // Attributes are written before child elements, because XmlWriter rejects attributes once
        // element content has started.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <inheritdoc />
    [JsonPropertyName("_rt"), XmlElement("_rt")]
    public override string RequestType => "Actors/Sites/Requests/ElectricVehicleConfiguration";

    /// <inheritdoc />
    public override string ToString()
    {
        var builder = new StringBuilder();
        builder.Append("ElectricVehicleConfigurationNotificationMessage");
        builder.Append(" { ");
        // For example, when PrintMembers writes nothing, the result is
        // ElectricVehicleConfigurationNotificationMessage { }, with a single space between the
        // braces.
        if(PrintMembers(builder))
        {
            builder.Append(' ');
        }
        builder.Append('}');
        return builder.ToString();
    }

    /// <inheritdoc />
    protected override bool PrintMembers(StringBuilder builder)
    {
        return base.PrintMembers(builder);
    }

    /// <inheritdoc />
    public override int GetHashCode()
    {
        return base.GetHashCode();
    }
    public bool Equals(ElectricVehicleConfigurationNotificationMessage? other)
    {
        return ReferenceEquals(this, other) || base.Equals(other);
    }

    /// <summary>
    /// Copy constructor used by record with-expressions; it copies only base state, since this type
    /// adds none.
    /// </summary>
    private ElectricVehicleConfigurationNotificationMessage(ElectricVehicleConfigurationNotificationMessage original) : base(original) { }
}

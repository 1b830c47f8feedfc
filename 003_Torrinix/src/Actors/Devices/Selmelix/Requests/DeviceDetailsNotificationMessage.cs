/*
 * Notification record paired with DeviceDetailsRequestMessage. It is created from a request, its
 * response and a target actor, or rebuilt from JSON or XML. It adds no state of its own, so
 * equality, hashing and member printing all defer to NotificationMessage. Serialization differs
 * from the base only in the XML element name and the RequestType tag.
 */
using System;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Messaging;

namespace Torrinix.Actors.Devices.Selmelix.Requests;

[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "DeviceDetailsNotificationMessage")]
public sealed record DeviceDetailsNotificationMessage : NotificationMessage
{
    /// <summary>
    /// Returning its own type keeps this record from comparing equal to another NotificationMessage
    /// subtype that holds the same base values.
    /// </summary>
    protected override Type EqualityContract => typeof(DeviceDetailsNotificationMessage);

    public DeviceDetailsNotificationMessage(IDeviceDetailsRequestMessage request, IResponseMessage response, Guid targetActorId) : base(request, response, targetActorId)
    {
    }

    internal DeviceDetailsNotificationMessage(JsonElement json) : base(json)
    {
    }

    internal DeviceDetailsNotificationMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(xmlElement, defaultPrefix, nsmgr)
    {
    }

    public override void ToJson(Utf8JsonWriter writer)
    {
        base.ToJson(writer);
    }
    
    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // Attributes must be written before child elements. An XmlWriter rejects attributes once
        // element content has started, so these calls cannot be swapped.
        await writer.WriteStartElementAsync(null, "DeviceDetailsNotificationMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }
    
    [JsonPropertyName("_rt")]
    [XmlElement("_rt")]
    public override string RequestType => "Actors/Devices/Selmelix/Requests/DeviceDetails";

    public override string ToString()
    {
        var builder = new StringBuilder();
        builder.Append(nameof(DeviceDetailsNotificationMessage));
        builder.Append(" { ");
        if (PrintMembers(builder))
        {
            builder.Append(' ');
        }

        builder.Append('}');
        return builder.ToString();
    }

    protected override bool PrintMembers(StringBuilder builder) =>
        base.PrintMembers(builder);

    public override int GetHashCode() =>
        base.GetHashCode();

    // ReSharper disable once RedundantOverriddenMember
    public bool Equals(DeviceDetailsNotificationMessage other) =>
        ReferenceEquals(this, other) || base.Equals(other);
}

/*
 * A record for the notification that pairs an add-home-energy-monitor request with its response
 * and a target actor id, or that is rebuilt from a JSON element or an XML element. All of its
 * state and field handling is passed to the NotificationMessage base. The type itself adds only
 * its XML element name, a fixed RequestType string and the record plumbing for equality, copying
 * and ToString.
 */
using System;
using System.Xml;
using System.Text;
using System.Numerics;
using System.Xml.Serialization;
using System.Threading.Tasks;
using System.Text.Json.Serialization;

using Torrinix.Text;

using Torrinix.Actors.Sites.Requests;
using Torrinix.Messaging;
using Torrinix.Graph;
using System.Text.Json;

namespace Torrinix.Actors.Sites.Requests;

[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "AddHomeEnergyMonitorNotificationMessage")]
public sealed record AddHomeEnergyMonitorNotificationMessage : NotificationMessage, IEquatable<AddHomeEnergyMonitorNotificationMessage>
{
    /// <summary>
    /// Binds equality to this exact type, so a NotificationMessage of another runtime type never
    /// compares equal even with the same field values.
    /// </summary>
    protected override Type EqualityContract => typeof(AddHomeEnergyMonitorNotificationMessage);

    /// <summary>
    /// The request is passed to the base through an explicit cast to IRequestMessage, which throws
    /// InvalidCastException if the object does not implement that interface.
    /// </summary>
    public AddHomeEnergyMonitorNotificationMessage(IAddHomeEnergyMonitorRequestMessage request, IResponseMessage response, Guid targetActorId)
        : base((IRequestMessage)request, response, targetActorId)
    { }

    internal AddHomeEnergyMonitorNotificationMessage(JsonElement json)
        : base(json)
    { }

    internal AddHomeEnergyMonitorNotificationMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
        : base(xmlElement, defaultPrefix, nsmgr)
    { }

    public override void ToJson(Utf8JsonWriter writer)
        => base.ToJson(writer);

    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        await writer.WriteStartElementAsync(null, "AddHomeEnergyMonitorNotificationMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);

        // Attributes must be written before the child elements, because XmlWriter throws once
        // element content has started.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);

        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// Serialized under the key _rt in both JSON and XML as a fixed path string naming the request
    /// kind.
    /// </summary>
    [JsonPropertyName("_rt")]
    [XmlElement("_rt")]
    public override string RequestType => "Actors/Sites/Requests/AddHomeEnergyMonitor";

    /// <summary>
    /// The result is "AddHomeEnergyMonitorNotificationMessage { members }", and the space before
    /// the closing brace is added only when PrintMembers reports that it wrote something.
    /// </summary>
    public override string ToString()
    {
        var sb = new StringBuilder();
        sb.Append("AddHomeEnergyMonitorNotificationMessage");
        sb.Append(" { ");

        if (PrintMembers(sb))
            sb.Append(' ');

        sb.Append('}');

        return sb.ToString();
    }

    protected override bool PrintMembers(StringBuilder builder)
        => base.PrintMembers(builder);

    public override int GetHashCode()
        => base.GetHashCode();

    /// <summary>
    /// A call with the same reference returns true at once, and otherwise the base comparison
    /// decides.
    /// </summary>
    public bool Equals(AddHomeEnergyMonitorNotificationMessage? other)
        => ReferenceEquals(this, other) || base.Equals(other);

    /// <summary>
    /// The copy constructor used by with-expressions. The record adds no fields, so the whole copy
    /// is left to the base.
    /// </summary>
    private AddHomeEnergyMonitorNotificationMessage(AddHomeEnergyMonitorNotificationMessage original)
    : base(original)
    { }
}

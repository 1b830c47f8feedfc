using System;
using System.Text;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Messaging;
namespace Torrinix.Actors.Devices.Selmelix.Requests;
/// <summary>
/// Trigger that resets the latched alarm status(es) for a grain to
/// a state of the underlying voltage. Any grain that does not ha
/// any alarms will remain in its current state. Each grain handles
/// the reset by storing a SelmelixAlarmBase event representing the current state of
/// the Voltage. Resets only happen while the system voltage is being monitored.
/// </summary>
[global::System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ieee:std:2030.5:ns", TypeName="SelmelixGrainResetNotificationMessage")]
public sealed record SelmelixGrainResetNotificationMessage : NotificationMessage, IEquatable<SelmelixGrainResetNotificationMessage>
{
    /// <inheritdoc />
    protected override Type EqualityContract => typeof(SelmelixGrainResetNotificationMessage);
    /// <summary>
    /// Trigger that resets the latched alarm status(es) for a grain to
    /// a state of the underlying voltage. Any grain that does not ha
    /// any alarms will remain in its current state. Each grain handles
    /// the reset by storing a SelmelixAlarmBase event representing the current state of
    /// the Voltage. Resets only happen while the system voltage is being monitored.
    /// </summary>
    /// <param name="request">The original Request Message</param>
    /// <param name="response">The Response Message</param>
    /// <param name="targetActorId">The Original Requester ActorId</param>
    public SelmelixGrainResetNotificationMessage(ISelmelixGrainResetRequestMessage request, IResponseMessage response, Guid targetActorId)
        : base(request, response, targetActorId)
    {
    }
    /// <summary>
    /// Trigger that resets the latched alarm status(es) for a grain to
    /// a state of the underlying voltage. Any grain that does not ha
    /// any alarms will remain in its current state. Each grain handles
    /// the reset by storing a SelmelixAlarmBase event representing the current state of
    /// the Voltage. Resets only happen while the system voltage is being monitored.
    /// </summary>
    /// <param name="json">The original Json Element</param>
    internal SelmelixGrainResetNotificationMessage(System.Text.Json.JsonElement json)
        : base(json)
    {   
    }
    /// <summary>
    /// Trigger that resets the latched alarm status(es) for a grain to
    /// a state of the underlying voltage. Any grain that does not ha
    /// any alarms will remain in its current state. Each grain handles
    /// the reset by storing a SelmelixAlarmBase event representing the current state of
    /// the Voltage. Resets only happen while the system voltage is being monitored.
    /// </summary>
    /// <param name="xmlElement">The original XmlElement</param>
    /// <param name="defaultPrefix">The optional xml default prefix</param>
    /// <param name="nsmgr">The optional xml namespace manager</param>
    internal SelmelixGrainResetNotificationMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
        : base(xmlElement, defaultPrefix, nsmgr)
    {
    }
    /// <inheritdoc />
    public override void ToJson(global::System.Text.Json.Utf8JsonWriter writer)
    {
        // The notification adds no fields of its own, so the base writer emits the whole JSON
        // body.
        base.ToJson(writer);
    }
    /// <inheritdoc />
    public override async global::System.Threading.Tasks.ValueTask ToXmlAsync(global::System.Xml.XmlWriter writer)
    {
        // The element name and namespace must match the XmlType attribute above, or the XML
        // readers will not find what is written here.
        await writer.WriteStartElementAsync(null, "SelmelixGrainResetNotificationMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        // Attributes go out before child elements, because XmlWriter accepts no attribute once
        // element content has started.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        // Closes the element opened above; a throw between the two leaves the writer with an
        // unclosed element.
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }
    /// <summary>
    /// The Request Type, this is the same as the RequestMessage Type minus the 'Message' Suffix. It identifies the request handlers.
    /// </summary>
    [global::System.Xml.Serialization.XmlElementAttribute("_rt")]
    [global::System.Text.Json.Serialization.JsonPropertyNameAttribute("_rt")]
    public override string RequestType { get; } = "Actors/Devices/Selmelix/Requests/SelmelixGrainReset";
    /// <summary>
    /// Converts this record to its string representation.
    /// </summary>
    public override string ToString()
    {
        // Hand-written in the shape of the compiler's record ToString: the type name, then " { ",
        // the members, and a closing brace.
        StringBuilder stringBuilder = new StringBuilder();
        stringBuilder.Append("SelmelixGrainResetNotificationMessage");
        stringBuilder.Append(" { ");
        // The extra space is added only when members were printed, so an empty record reads
        // "SelmelixGrainResetNotificationMessage { }".
        if (PrintMembers(stringBuilder))
        {
            stringBuilder.Append(' ');
        }
        stringBuilder.Append('}');
        return stringBuilder.ToString();
    }
    /// <summary>
    /// Converts the record to a string representation by printing its members.
    /// </summary>
    /// <param name="builder">The StringBuilder to append the string representation.</param>
    /// <returns>True if members were printed, false otherwise.</returns>
    protected override bool PrintMembers(StringBuilder builder) => base.PrintMembers(builder);
    /// <summary>
    /// Returns a hash code for this record.
    /// </summary>
    public override int GetHashCode() => base.GetHashCode();
    /// <summary>
    /// Determines whether the specified record is equal to the current record.
    /// </summary>
    /// <param name="other">The record to compare with the current record.</param>
    public bool Equals(SelmelixGrainResetNotificationMessage other) => ReferenceEquals(this, other) || base.Equals(other);
    /// <summary>
    /// The copy constructor used by with-expressions; RequestType is get-only, so it must be copied
    /// here or the clone would fall back to its initializer.
    /// </summary>
    private SelmelixGrainResetNotificationMessage(SelmelixGrainResetNotificationMessage original)
     : base(original) => RequestType = original.RequestType;
}

/*
 * An immutable record pairing a required Selmelix assignment with an optional alarm status and
 * optional device status, readable from JSON or XML and writable back to both. The JSON and XML
 * readers fill the same three members under the same names, and both writers emit them in the
 * order alarmStatus, selmelixAssignment, selmelixDeviceStatus. ToXmlAsync wraps the member output
 * in an element named after the type in the IEEE 2030.5 namespace. ToJson writes bare properties,
 * so the caller must have opened the enclosing object.
 */
using System;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;

using Torrinix.Actors.Devices.Selmelix;
using Torrinix.Graph;
using Torrinix.Text.Json;

namespace Torrinix.Actors.CSIP;

/// <summary>
/// Combination assignment and device state for Selmelix request and change.
/// </summary>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns",TypeName = nameof(CSIPSelmelixAssignmentAndDeviceStatus))]
public sealed record CSIPSelmelixAssignmentAndDeviceStatus : ICSIPSelmelixAssignmentAndDeviceStatus, IGraphSerializable, IXmlSerialize, IJsonSerialize
{
    /// <summary>
    /// Only the assignment is required; alarm and device status default to null.
    /// </summary>
    public CSIPSelmelixAssignmentAndDeviceStatus
    (
        ICSIPSelmelixAssignment selmelixAssignment,
        string? alarmStatus = default,
        ISelmelixDeviceStatus? selmelixDeviceStatus = default
    )
    {
        AlarmStatus = alarmStatus;
        SelmelixAssignment = selmelixAssignment;
        SelmelixDeviceStatus = selmelixDeviceStatus;
    }

    /// <summary>
    /// The required assignment uses a Get helper, while the two optional members use TryGet helpers
    /// and so may come out null.
    /// </summary>
    internal CSIPSelmelixAssignmentAndDeviceStatus(JsonElement json)
    {
        AlarmStatus = json.TryGetString(@"alarmStatus");
        SelmelixAssignment = json.GetCSIPSelmelixAssignment(@"selmelixAssignment");
        SelmelixDeviceStatus = json.TryGetSelmelixDeviceStatus(@"selmelixDeviceStatus");
    }

    internal CSIPSelmelixAssignmentAndDeviceStatus(
        XmlElement xmlElement,
        string defaultPrefix,
        XmlNamespaceManager nsmgr)
    {
        AlarmStatus = xmlElement.TryGetStringFromElement(@"alarmStatus", defaultPrefix: defaultPrefix, nsmgr: nsmgr);
        SelmelixAssignment = xmlElement.GetCSIPSelmelixAssignmentFromElement(@"selmelixAssignment", defaultPrefix: @"", nsmgr: nsmgr);
        SelmelixDeviceStatus = xmlElement.TryGetSelmelixDeviceStatusFromElement(@"selmelixDeviceStatus", defaultPrefix: @"", nsmgr: nsmgr);
    }

    /// <summary>
    /// No start or end object is written here, so the caller must open the JSON object before
    /// calling this and close it afterwards.
    /// </summary>
    public void ToJson(Utf8JsonWriter writer)
    {
        writer.SafeWriteString(@"alarmStatus", AlarmStatus);
        writer.WriteObject(@"selmelixAssignment", SelmelixAssignment);
        writer.SafeWriteObject(@"selmelixDeviceStatus", SelmelixDeviceStatus);
    }

    public async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // A default prefix with the 2030.5 namespace URI makes the writer choose the prefix for
        // the element named after this type.
        await writer.WriteStartElementAsync(default, nameof(CSIPSelmelixAssignmentAndDeviceStatus), @"urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// The type has no XML attributes; ToXmlAsync still calls this so that attributes are written
    /// before any child element.
    /// </summary>
    public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
    {
        return ValueTask.CompletedTask;
    }

    public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        // Child elements get a null prefix and namespace.
        await writer.SafeWriteStringToElementAsync(@"alarmStatus", null, null, AlarmStatus).ConfigureAwait(false);
        await writer.WriteObjectToElementAsync(@"selmelixAssignment", null, null, SelmelixAssignment).ConfigureAwait(false);
        await writer.SafeWriteObjectToElementAsync(@"selmelixDeviceStatus", null, null, SelmelixDeviceStatus).ConfigureAwait(false);
    }
    /// <summary>
    /// Audible Indicator of Alarm: “on” or “off”
    /// </summary>
    [JsonPropertyName(@"alarmStatus")]
    [XmlElement(@"alarmStatus")]
    public string? AlarmStatus { get; init; }

    [JsonPropertyName(@"selmelixAssignment")]
    [XmlElement(@"selmelixAssignment")]
    public ICSIPSelmelixAssignment SelmelixAssignment { get; init; }

    [JsonPropertyName(@"selmelixDeviceStatus")]
    [XmlElement(@"selmelixDeviceStatus")]
    public ISelmelixDeviceStatus? SelmelixDeviceStatus { get; init; }

    /// <summary>
    /// PrintMembers, which records provide, returns true when it appended any member, which adds
    /// the space before the closing brace, e.g. "CSIPSelmelixAssignmentAndDeviceStatus {
    /// AlarmStatus = on, ... }".
    /// </summary>
    public override string ToString()
    {
        StringBuilder builder = new();
        builder.Append(@"CSIPSelmelixAssignmentAndDeviceStatus");
        builder.Append(@" { ");

        if (PrintMembers(builder))
        {
            builder.Append(' ');
        }

        builder.Append('}');
        return builder.ToString();
    }
}  // public sealed record CSIPSelmelixAssignmentAndDeviceStatus : ICSIPSelmelixAssignmentAndDeviceStatus

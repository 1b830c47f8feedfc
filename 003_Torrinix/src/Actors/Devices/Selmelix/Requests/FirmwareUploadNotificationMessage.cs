/*
 * Carries the outcome of a firmware upload request to a target actor. It holds the original
 * request, its response and the target actor id, and passes all three straight to the
 * NotificationMessage base. Instances come from FirmwareUploadRequestMessage.ToNotification, or
 * are rebuilt from a JSON or XML element through the matching serializer extensions. JSON output
 * is left wholly to the base. XML output wraps the base attributes and child elements in an
 * element named after this type in the urn:ieee:std:2030.5:ns namespace.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Microsoft.Graph;
using Torrinix.Actors.Devices.Selmelix.Requests;
using Torrinix.Text.Json;
using IMessage = Torrinix.Messaging.IMessage;
using IRequestMessage = Torrinix.Messaging.IRequestMessage;
using IResponseMessage = Torrinix.Messaging.IResponseMessage;
using NotificationMessage = Torrinix.Messaging.NotificationMessage;
using RequestMessage = Torrinix.Messaging.RequestMessage<Torrinix.Actors.Devices.Selmelix.IFirmwareUploadRequest>;

#nullable enable

namespace Torrinix.Actors.Devices.Selmelix.Requests;

/// <summary>
/// Notification to the client that the event has occurred.
/// </summary>
/// <seealso cref="RequestMessage" />
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = nameof(FirmwareUploadNotificationMessage))]
public sealed record FirmwareUploadNotificationMessage : NotificationMessage
{
    /// <summary>
    /// The request parameter is typed as IFirmwareUploadRequestMessage, so only firmware upload
    /// requests can be wrapped here.
    /// </summary>
    public FirmwareUploadNotificationMessage(IFirmwareUploadRequestMessage request, IResponseMessage response, Guid targetActorId) :
        base(request, response, targetActorId)
    {
    }

    internal FirmwareUploadNotificationMessage(JsonElement json) :
        base(json)
    {
    }

    /// <summary>
    /// The XML serializer extensions reach this constructor; when callers pass no prefix or
    /// namespace manager, they supply "ns" and a manager bound to the 2030.5 namespace.
    /// </summary>
    internal FirmwareUploadNotificationMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) :
        base(xmlElement, defaultPrefix, nsmgr)
    {
    }

    /// <inheritdoc />
    public override void ToJson(Utf8JsonWriter writer)
    {
        base.ToJson(writer);
    }

    /// <inheritdoc />
    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // The element name comes from nameof, so renaming the record changes the emitted XML
        // element name.
        await writer.WriteStartElementAsync(null, nameof(FirmwareUploadNotificationMessage), "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        // Attributes must be written before any child element, because XmlWriter accepts
        // attributes only directly after a start tag.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <inheritdoc />
    [JsonPropertyName("_rt")]
    [XmlElement("_rt")]
    public override string RequestType => "Actors/Devices/Selmelix/Requests/FirmwareUpload";

    /// <inheritdoc />
    public override string ToString()
    {
        StringBuilder builder = new StringBuilder();
        builder.Append(nameof(FirmwareUploadNotificationMessage));
        builder.Append(" { ");
        // With members the text reads like "FirmwareUploadNotificationMessage { A = 1 }"; when
        // PrintMembers returns false no extra space is added, giving
        // "FirmwareUploadNotificationMessage { }".
        if (PrintMembers(builder))
        {
            builder.Append(' ');
        }
        builder.Append('}');
        return builder.ToString();
    }
    /// <inheritdoc />
    protected override bool PrintMembers(StringBuilder builder) => base.PrintMembers(builder);
    /// <inheritdoc />
    public override int GetHashCode() => base.GetHashCode();

    /// <inheritdoc />
    public bool Equals(FirmwareUploadNotificationMessage? other) =>
        ReferenceEquals(this, other) || base.Equals(other);
}

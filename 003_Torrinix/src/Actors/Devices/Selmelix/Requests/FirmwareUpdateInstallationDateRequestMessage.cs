/*
 * Carries a firmware-update installation-date request inside a grain request message so it can be
 * sent to an actor, rebuilt from JSON or XML, written back to XML, compared and printed as a
 * record. The public constructor takes a correlation message, actor id, request and optional
 * source. The JSON and XML constructors first read the inner request from a "request" property or
 * child element, then let the base read the shared fields from the same input. ToNotification
 * pairs this message with a response and a target actor id in a
 * FirmwareUpdateInstallationDateNotificationMessage.
 */
#nullable enable
using System;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Actors.Devices.Selmelix.Responses;
using Torrinix.Actors.Requests;
using Torrinix.Messaging;

namespace Torrinix.Actors.Devices.Selmelix.Requests;

/// <summary>
/// The type name and namespace here repeat the element name and namespace written by hand in
/// ToXmlAsync; keep both in step when either changes.
/// </summary>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "FirmwareUpdateInstallationDateRequestMessage")]
public sealed record FirmwareUpdateInstallationDateRequestMessage : GrainRequestMessage<IFirmwareUpdateInstallationDateRequest>, IFirmwareUpdateInstallationDateRequestMessage
{
    /// <inheritdoc />
    protected override Type EqualityContract => typeof(FirmwareUpdateInstallationDateRequestMessage);

    /// <summary>Initializes a new instance of <see cref="FirmwareUpdateInstallationDateRequestMessage"/>
    /// </summary>
    /// <param name="correlation">The correlation message.</param>
    /// <param name="actorId">The actor ID associated with the request.</param>
    /// <param name="request">The request.</param>
    /// <param name="source">The originated source (optional).</param>
    public FirmwareUpdateInstallationDateRequestMessage(IMessage correlation, Guid actorId, IFirmwareUpdateInstallationDateRequest request,
        RequestSource? source = null)
        : base(correlation, actorId, request, source)
    {
    }

    /// <inheritdoc />
    internal FirmwareUpdateInstallationDateRequestMessage(JsonElement json)
        : base(json.GetFirmwareUpdateInstallationDateRequest("request"), json)
    {
    }

    /// <inheritdoc />
    internal FirmwareUpdateInstallationDateRequestMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
        : base(xmlElement.GetFirmwareUpdateInstallationDateRequestFromElement("request", "", nsmgr),
            xmlElement, defaultPrefix, nsmgr)
    {
    }

    /// <inheritdoc />
    public override void ToJson(Utf8JsonWriter writer)
    {
        // All JSON comes from the base; this record adds no state of its own beyond the constant
        // Type.
        base.ToJson(writer);
    }

    /// <inheritdoc />
    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // With the prefix left as default, the writer decides how the namespace is declared on
        // this element.
        await writer.WriteStartElementAsync(default, "FirmwareUpdateInstallationDateRequestMessage",
            "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        // Attributes must follow the start tag before any child content, so this call has to come
        // before the elements.
        await this.WriteXmlAttributesAsync(writer).ConfigureAwait(false);

        await this.WriteXmlElementsAsync(writer).ConfigureAwait(false);

        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// Returns a string that represents the current object.
    /// </summary>
    /// <returns>A string that represents the current object.</returns>
    public override string ToString()
    {
        StringBuilder stringBuilder = new();
        stringBuilder.Append(nameof(FirmwareUpdateInstallationDateRequestMessage));
        stringBuilder.Append(" { ");
        // PrintMembers reports whether it wrote any member; the extra space balances the one after
        // the opening brace.
        if (this.PrintMembers(stringBuilder))
        {
            stringBuilder.Append(' ');
        }
        stringBuilder.Append('}');
        return stringBuilder.ToString();
    }

    /// <inheritdoc />
    protected override bool PrintMembers(StringBuilder builder) =>
        base.PrintMembers(builder);

    /// <inheritdoc />
    public override int GetHashCode() =>
        base.GetHashCode();

    /// <inheritdoc />
    public bool Equals(FirmwareUpdateInstallationDateRequestMessage? other)
    {
        // This is only a same-instance shortcut; any other case, including a different instance
        // with equal fields, is decided by the base comparison.
        if (ReferenceEquals(this, other))
        {
            return true;
        }

        return base.Equals(other);
    }

    /// <inheritdoc />
    private FirmwareUpdateInstallationDateRequestMessage(FirmwareUpdateInstallationDateRequestMessage original)
        : base(original)
    {
    }

    /// <inheritdoc />
    [JsonPropertyName("_t")]
    [XmlElement("_t")]
    public override string Type => "Actors/Devices/Selmelix/Requests/FirmwareUpdateInstallationDate";

    /// <inheritdoc />
    protected internal override NotificationMessage ToNotification(IResponseMessage response, Guid targetActorId) =>
        new FirmwareUpdateInstallationDateNotificationMessage(this, response, targetActorId);
}

/*
 * Wraps an IHesApplicationInstallationResetRequest in a GrainRequestMessage addressed to a given
 * actor, linked to a correlating message and an optional RequestSource. It can be rebuilt from
 * JSON or XML. In that case the inner request is read from a child named "request" before the base
 * constructor reads the remaining fields. Once a response exists, ToNotification turns the message
 * into a HesApplicationInstallationResetNotificationMessage that carries this request, the
 * response and the target actor id.
 */
using System.Text.Json;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Actors.Requests;
using Torrinix.Messaging;
using Torrinix.Text.Json;

namespace Torrinix.Actors.HesApplications.Requests;

[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "HesApplicationInstallationResetRequestMessage")]
public sealed record HesApplicationInstallationResetRequestMessage : GrainRequestMessage<IHesApplicationInstallationResetRequest>, IHesApplicationInstallationResetRequestMessage {
    protected override Type EqualityContract => typeof(HesApplicationInstallationResetRequestMessage);

    public HesApplicationInstallationResetRequestMessage(IMessage correlation, Guid actorId, IHesApplicationInstallationResetRequest request, RequestSource? source = null) : base(correlation, actorId, request, source) {}

    /// <summary>
    /// The argument expression runs before the base constructor, so the inner request is parsed
    /// from the "request" property first and then passed in with the whole element.
    /// </summary>
    internal HesApplicationInstallationResetRequestMessage(JsonElement json) : base(HesApplicationInstallationResetRequestJsonSerializer.GetHesApplicationInstallationResetRequest(json, "request"), json) { }

    /// <summary>
    /// The XML path follows the same order: the "request" child is read with the caller's namespace
    /// manager, then the base constructor reads the rest of the element.
    /// </summary>
    internal HesApplicationInstallationResetRequestMessage(System.Xml.XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(HesApplicationInstallationResetRequestXmlSerializer.GetHesApplicationInstallationResetRequestFromElement(xmlElement, "request", "", nsmgr), xmlElement, defaultPrefix, nsmgr) { }

    public override void ToJson(System.Text.Json.Utf8JsonWriter writer) {
        base.ToJson(writer);
    }

    /// <summary>
    /// Same write order as the notification message: element start, attributes, then child
    /// elements, each awaited before the next.
    /// </summary>
    public override async ValueTask ToXmlAsync(XmlWriter writer) {
        await writer.WriteStartElementAsync(null, "HesApplicationInstallationResetRequestMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// Identifies the request kind when serialized; the notification's RequestType repeats the same
    /// path.
    /// </summary>
    [System.Text.Json.Serialization.JsonPropertyName("_t")]
    [XmlElement("_t")]
    public override string Type => "Actors/HesApplications/Requests/HesApplicationInstallationReset";
    /// <summary>
    /// Passes this instance as the request, so the notification refers to this message together
    /// with the response and target actor id.
    /// </summary>
    protected internal override NotificationMessage ToNotification(IResponseMessage response, Guid targetActorId) {
        return new HesApplicationInstallationResetNotificationMessage(this, response, targetActorId);
    }

    public override string ToString() {
        var builder = new System.Text.StringBuilder();
        builder.Append("HesApplicationInstallationResetRequestMessage");
        builder.Append(" { ");
        if (PrintMembers(builder)) {
            builder.Append(' ');
        }

        builder.Append('}');
        return builder.ToString();
    }

    protected override bool PrintMembers(System.Text.StringBuilder builder) {
        return base.PrintMembers(builder);
    }

    public override int GetHashCode() {
        return base.GetHashCode();
    }

    public bool Equals(HesApplicationInstallationResetRequestMessage? other) {
        return ReferenceEquals(this, other) || base.Equals(other);
    }

    /// <summary>
    /// Used by with-expressions; it only delegates to the base copy constructor, as this record
    /// declares no fields of its own.
    /// </summary>
    private HesApplicationInstallationResetRequestMessage(HesApplicationInstallationResetRequestMessage original) : base(original) {
    }
}

/*
 * Represents the notification raised for a HES application installation reset request. It is built
 * from the request message, its response and the id of the actor to notify, or read back from JSON
 * or XML. Serialization and record members defer to NotificationMessage, so this type adds only
 * its XML element name, its request-type tag and its own equality contract.
 */
using System.Text.Json;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Messaging;
using Torrinix.Text.Json;

namespace Torrinix.Actors.HesApplications.Requests;

[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "HesApplicationInstallationResetNotificationMessage")]
public sealed record HesApplicationInstallationResetNotificationMessage : NotificationMessage {
    protected override Type EqualityContract => typeof(HesApplicationInstallationResetNotificationMessage);

    /// <summary>
    /// Called by HesApplicationInstallationResetRequestMessage.ToNotification, which passes itself
    /// as the request.
    /// </summary>
    public HesApplicationInstallationResetNotificationMessage(IHesApplicationInstallationResetRequestMessage request, IResponseMessage response, Guid targetActorId) : base(request, response, targetActorId) { }

    /// <summary>
    /// Internal readers used by the JSON and XML serializer classes; all field parsing happens in
    /// the base constructors.
    /// </summary>
    internal HesApplicationInstallationResetNotificationMessage(JsonElement json) : base(json) { }

    internal HesApplicationInstallationResetNotificationMessage(System.Xml.XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(xmlElement, defaultPrefix, nsmgr) { }

    public override void ToJson(System.Text.Json.Utf8JsonWriter writer) {
        base.ToJson(writer);
    }

    /// <summary>
    /// Attributes are written before child elements because XmlWriter rejects attributes once
    /// element content has started.
    /// </summary>
    public override async ValueTask ToXmlAsync(XmlWriter writer) {
        await writer.WriteStartElementAsync(null, "HesApplicationInstallationResetNotificationMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// Carries the same path string as the request message's _t value, so both messages name the
    /// same request kind.
    /// </summary>
    [System.Text.Json.Serialization.JsonPropertyName("_rt")]
    [XmlElement("_rt")]
    public override string RequestType => "Actors/HesApplications/Requests/HesApplicationInstallationReset";

    public override string ToString() {
        var builder = new System.Text.StringBuilder();
        builder.Append("HesApplicationInstallationResetNotificationMessage");
        builder.Append(" { ");
        // With no printed members the output is
        // "HesApplicationInstallationResetNotificationMessage { }"; otherwise a space separates
        // the members from the closing brace.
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

    public bool Equals(HesApplicationInstallationResetNotificationMessage? other) {
        return ReferenceEquals(this, other) || base.Equals(other);
    }

    private HesApplicationInstallationResetNotificationMessage(HesApplicationInstallationResetNotificationMessage original) : base(original) { }
}

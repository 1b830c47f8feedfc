/*
 * Notification record that pairs an UpdateHesApplicationVersion request with its response and the
 * actor to notify. NotificationMessage holds all of its state and does the shared serialization.
 * This type adds its own element name in XML output, a fixed RequestType route string and record
 * equality bound to its exact type. Instances come from
 * UpdateHesApplicationVersionRequestMessage.ToNotification, from the internal JSON and XML
 * constructors, or from copies made by with expressions.
 */
using Torrinix.Messaging;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Torrinix.Actors.HesApplications.Requests;


[XmlType("UpdateHesApplicationVersionNotificationMessage", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record UpdateHesApplicationVersionNotificationMessage : NotificationMessage, IEquatable<UpdateHesApplicationVersionNotificationMessage>
{
    /// <summary>
    /// Returning this exact type stops a notification of this kind from comparing equal to another
    /// NotificationMessage subtype that holds the same base values.
    /// </summary>
    protected override Type EqualityContract => typeof(UpdateHesApplicationVersionNotificationMessage);

    #region Constructors

    #region Explicit Constructors
    /// <summary>
    /// Takes the interface, so any IUpdateHesApplicationVersionRequestMessage can be wrapped; all
    /// three values go unchanged to the base.
    /// </summary>
    public UpdateHesApplicationVersionNotificationMessage(IUpdateHesApplicationVersionRequestMessage request, IResponseMessage response, Guid targetActorId) : base(request, response, targetActorId) { }

    internal UpdateHesApplicationVersionNotificationMessage(JsonElement json) : base(
            json)
    {
    }

    internal UpdateHesApplicationVersionNotificationMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(
            xmlElement: xmlElement,
            defaultPrefix: defaultPrefix,
            nsmgr: nsmgr)
    {
    }
    #endregion
    #endregion

    #region Write Methods
    public override void ToJson(Utf8JsonWriter writer)
    {
        base.ToJson(writer);
    }

    /// <summary>
    /// Attributes are written before child elements because an XmlWriter cannot add attributes once
    /// element content has started; the null prefix lets the writer resolve one from namespaces
    /// already in scope.
    /// </summary>
    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        await writer.WriteStartElementAsync(null, "UpdateHesApplicationVersionNotificationMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);

        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);

        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }
    #endregion

    #region Message Implementation
    /// <summary>
    /// Route string serialized as _rt; it is the same string as the Type of the matching request
    /// message.
    /// </summary>
    [JsonPropertyName("_rt")]
    [XmlElement("_rt")]
    public override string RequestType => "Actors/HesApplications/Requests/UpdateHesApplicationVersion";
    #endregion

    #region Object Overrides

    /// <summary>
    /// Gives "Name { members }" when PrintMembers wrote something, otherwise "Name { }", because
    /// the extra space is only appended on true.
    /// </summary>
    public override string ToString()
    {
        var builder = new StringBuilder();
        builder.Append(nameof(UpdateHesApplicationVersionNotificationMessage));
        builder.Append(" { ");
        if (PrintMembers(builder))
            builder.Append(' ');
        builder.Append('}');
        return builder.ToString();
    }

    /// <summary>
    /// Copy constructor used by with expressions; it stays private because the record is sealed.
    /// </summary>
    private UpdateHesApplicationVersionNotificationMessage(UpdateHesApplicationVersionNotificationMessage original) : base(original) { }

    protected override bool PrintMembers(StringBuilder builder)
    {
        return base.PrintMembers(builder);
    }

    /// <summary>
    /// The hash comes only from base state, matching Equals, which also defers to the base after
    /// the reference check.
    /// </summary>
    public override int GetHashCode() => base.GetHashCode();

    public bool Equals(UpdateHesApplicationVersionNotificationMessage? other) =>
        ReferenceEquals(this, other)
        || base.Equals(other);
    #endregion
}

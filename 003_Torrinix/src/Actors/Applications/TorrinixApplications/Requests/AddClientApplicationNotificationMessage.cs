/*
 * Defines the notification record that carries an add-client-application request with its response
 * and a target actor id, built either from those objects or from JSON or XML. The data lives in
 * NotificationMessage. This type supplies only its type identity, its XML element name and
 * namespace, and the request-type string under "_rt", which is the same path as
 * AddClientApplicationRequestMessage.Type. The serializer classes call the internal JSON and XML
 * constructors, and the request's ToNotification calls the public one.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Channels;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;

using Torrinix.Messaging;

namespace Torrinix.Actors.Applications.TorrinixApplications.Requests;

[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "AddClientApplicationNotificationMessage")]
public sealed record AddClientApplicationNotificationMessage : NotificationMessage
{
    /// <summary>
    /// Records compare this value in equality, so it must name this exact type.
    /// </summary>
    protected override Type EqualityContract => typeof(AddClientApplicationNotificationMessage);

    /// <summary>
    /// Accepts only the add-client-application request interface, which ties the notification to
    /// that request kind.
    /// </summary>
    public AddClientApplicationNotificationMessage(IAddClientApplicationRequestMessage request, IResponseMessage response, Guid targetActorId) : base(request, response, targetActorId) { }

    internal AddClientApplicationNotificationMessage(JsonElement json) : base(json) { }

    internal AddClientApplicationNotificationMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(xmlElement, defaultPrefix, nsmgr) { }

    #region JsonSerializer
    /// <summary>
    /// The type adds no data of its own, so the JSON output is whatever the base writes.
    /// </summary>
    public override void ToJson(Utf8JsonWriter writer) => base.ToJson(writer);
    #endregion

    #region XmlSerializer
    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // Opens the element in the 2030.5 namespace with no explicit prefix; the writer chooses or
        // declares one.
        await writer.WriteStartElementAsync(null, "AddClientApplicationNotificationMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        // Attributes are written before the child elements because XmlWriter accepts attributes
        // only before any element content.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }
    #endregion

    /// <summary>
    /// Holds the same path string as the request's Type, which links the notification to the kind
    /// of request it reports.
    /// </summary>
    [JsonPropertyName("_rt"), XmlElement("_rt")]
    public override string RequestType => "Actors/Applications/TorrinixApplications/Requests/AddClientApplication";

    public override string ToString()
    {
        StringBuilder stringBuilder = new StringBuilder();
        stringBuilder.Append("AddClientApplicationNotificationMessage");
        stringBuilder.Append(" { ");
        // The space is added only when members were printed. With no members the result is
        // "AddClientApplicationNotificationMessage { }"; with a member X = 1 it is
        // "AddClientApplicationNotificationMessage { X = 1 }".
        if (PrintMembers(stringBuilder))
        {
            stringBuilder.Append(' ');
        }
        stringBuilder.Append('}');
        return stringBuilder.ToString();
    }
    protected override bool PrintMembers(StringBuilder builder) => base.PrintMembers(builder);
    public override int GetHashCode() => base.GetHashCode();
    public bool Equals(AddClientApplicationNotificationMessage other)
    {
        // Returns early for the same instance; otherwise the base record's Equals decides.
        return (ReferenceEquals(this, other)) || base.Equals(other);
    }
    /// <summary>
    /// Copy constructor for with-expressions; all copying is done by the base.
    /// </summary>
    private AddClientApplicationNotificationMessage(AddClientApplicationNotificationMessage original) : base(original) { }
}

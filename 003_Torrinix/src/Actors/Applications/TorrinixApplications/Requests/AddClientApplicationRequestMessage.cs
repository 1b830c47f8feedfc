/*
 * Defines the request record asking for a client application to be added. Its payload is an
 * ITorrinixClientApplicationDefinition, and RequestMessage holds the correlation, actor id and
 * source. The JSON and XML constructors first read the payload from the "request" member, then let
 * the base read the rest from the same input. ToNotification pairs the request with its response
 * in an AddClientApplicationNotificationMessage, whose request type is the same path as the "_t"
 * Type string here.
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

using Torrinix.Actors.Applications.ClientApplications;
using Torrinix.Messaging;

namespace Torrinix.Actors.Applications.TorrinixApplications.Requests;

[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "AddClientApplicationRequestMessage")]
public sealed record AddClientApplicationRequestMessage : RequestMessage<ITorrinixClientApplicationDefinition>, IAddClientApplicationRequestMessage
{
    /// <summary>
    /// Records compare this value in equality, so it must name this exact type.
    /// </summary>
    protected override Type EqualityContract => typeof(AddClientApplicationRequestMessage);

    /// <summary>
    /// source may be omitted, in which case null is passed to the base.
    /// </summary>
    public AddClientApplicationRequestMessage(IMessage correlation, Guid actorId, ITorrinixClientApplicationDefinition request, RequestSource? source = default) : base(correlation, actorId, request, source) { }

    /// <summary>
    /// The payload is read from the "request" property before the base constructor runs, because it
    /// is an argument to that constructor. The same JsonElement is then passed on so the base can
    /// read its own fields.
    /// </summary>
    internal AddClientApplicationRequestMessage(JsonElement json) : base(json.GetTorrinixClientApplicationDefinition("request"), json) { }

    /// <summary>
    /// The "request" child is looked up with defaultPrefix, so it is matched through nsmgr's
    /// mapping for that prefix.
    /// </summary>
    internal AddClientApplicationRequestMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(xmlElement.GetTorrinixClientApplicationDefinitionFromElement("request", defaultPrefix, nsmgr), xmlElement, defaultPrefix, nsmgr) { }

    #region JsonSerializer
    /// <summary>
    /// The payload and common fields are written by the base, so this type adds nothing to the
    /// JSON.
    /// </summary>
    public override void ToJson(Utf8JsonWriter writer) => base.ToJson(writer);
    #endregion

    #region XmlSerializer
    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // Opens the element in the 2030.5 namespace with no explicit prefix, the same namespace
        // the XML readers default to.
        await writer.WriteStartElementAsync(null, "AddClientApplicationRequestMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        // Attributes must come before the child elements because XmlWriter accepts attributes only
        // before any element content.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }
    #endregion

    /// <summary>
    /// Identifies this request kind under "_t" in both JSON and XML; the notification reports the
    /// same string as its "_rt" request type.
    /// </summary>
    [JsonPropertyName("_t"), XmlElement("_t")]
    public override string Type => "Actors/Applications/TorrinixApplications/Requests/AddClientApplication";

    /// <summary>
    /// Passes this request as the IAddClientApplicationRequestMessage the notification expects,
    /// together with the response and the target actor id.
    /// </summary>
    protected internal override NotificationMessage ToNotification(IResponseMessage response, Guid targetActorId)
        => new AddClientApplicationNotificationMessage(this, response, targetActorId);

    public override string ToString()
    {
        StringBuilder stringBuilder = new StringBuilder();
        stringBuilder.Append("AddClientApplicationRequestMessage");
        stringBuilder.Append(" { ");
        // The space is added only when members were printed, giving
        // "AddClientApplicationRequestMessage { }" when none are.
        if (PrintMembers(stringBuilder))
        {
            stringBuilder.Append(' ');
        }
        stringBuilder.Append('}');
        return stringBuilder.ToString();
    }
    protected override bool PrintMembers(StringBuilder builder) => base.PrintMembers(builder);
    public override int GetHashCode() => base.GetHashCode();
    public bool Equals(AddClientApplicationRequestMessage other)
    {
        // Returns early for the same instance; otherwise the base record's Equals decides.
        return (ReferenceEquals(this, other)) || base.Equals(other);
    }
    /// <summary>
    /// Copy constructor for with-expressions; the payload and the other fields are copied by the
    /// base.
    /// </summary>
    private AddClientApplicationRequestMessage(AddClientApplicationRequestMessage original) : base(original) { }
}

/*
 * A request message record wraps an ISetDeviceOwnerRequest inside the shared RequestMessage
 * envelope. It is built directly, from JSON or from XML, and each path reads the nested payload
 * from a "request" entry before the base constructor takes the rest. Serialization, printing,
 * hashing and equality are all left to the base record. XML output is wrapped in a
 * SetDeviceOwnerRequestMessage element. When a response arrives, ToNotification pairs this request
 * with it as a SetDeviceOwnerNotificationMessage.
 */
using System;
using System.Net.Http;
using System.Text;
using System.Runtime.Serialization.Json;
using global::System.Net.Http.Headers;
using System.Collections.Immutable;
using System.Linq;
using global::System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Xsl;
using System.Xml.Serialization;
using System.Security.Cryptography;
using System.Threading.Tasks;
using System.ComponentModel.DataAnnotations;
using global::Torrinix.Text.Json;
using global::System.Diagnostics.CodeAnalysis;
using global::Torrinix.Graph;
using global::Torrinix.Messaging;

namespace Torrinix.Actors.Applications.TorrinixApplications.Requests;

/// <summary>
/// Represents a concrete implementation of <see cref="SetDeviceOwnerRequestMessage"/>, which wraps a <see cref="ISetDeviceOwnerRequest"/>.
/// </summary>
[XmlType("SetDeviceOwnerRequestMessage", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record SetDeviceOwnerRequestMessage : global::Torrinix.Messaging.RequestMessage<global::Torrinix.Actors.Applications.TorrinixApplications.Requests.ISetDeviceOwnerRequest>, ISetDeviceOwnerRequestMessage, global::Torrinix.Graph.IGraphSerializable
{

    /// <summary>
    /// Initializes a new instance of the <see cref="SetDeviceOwnerRequestMessage" /> class.
    /// </summary>
    public SetDeviceOwnerRequestMessage(global::Torrinix.Messaging.IMessage correlation, global::System.Guid actorId, global::Torrinix.Actors.Applications.TorrinixApplications.Requests.ISetDeviceOwnerRequest request, global::Torrinix.Messaging.RequestSource? source = default)
    : base(correlation, actorId, request, source)
    {
    }

    /// <summary>
    /// The nested payload is parsed from the "request" property with the non-Try reader before the
    /// base constructor receives the whole element.
    /// </summary>
    internal SetDeviceOwnerRequestMessage(JsonElement json)
    : base(
        request:  json.GetSetDeviceOwnerRequest("request"),
        json: json
    )
    {
    }

    /// <summary>
    /// The nested request is read with an explicit "" prefix instead of defaultPrefix. Being
    /// non-null, it is not replaced by the serializer's "ns" fallback. Only the base constructor
    /// sees defaultPrefix.
    /// </summary>
    internal SetDeviceOwnerRequestMessage(System.Xml.XmlElement xmlElement, string defaultPrefix, System.Xml.XmlNamespaceManager nsmgr)
    : base(
        request:  xmlElement.GetSetDeviceOwnerRequestFromElement("request", "", nsmgr),
        xmlElement: xmlElement,
        defaultPrefix,
        nsmgr: nsmgr
    )
    {
    }

    /// <inheritdoc/>
    public override void ToJson(Utf8JsonWriter writer)
    {
        // Nothing is written beyond what the base record writes. The payload and envelope fields
        // come entirely from base.ToJson.
        base.ToJson(writer);
    }

    public override async ValueTask ToXmlAsync(System.Xml.XmlWriter writer)
    {
        // Opens the wrapper element with the fixed local name and namespace URI and no explicit
        // prefix.
        await writer.WriteStartElementAsync(
            prefix: default,
            localName: "SetDeviceOwnerRequestMessage",
            ns: "urn:ieee:std:2030.5:ns"
        ).ConfigureAwait(false);
        // Attributes are written before any child elements, because XmlWriter accepts attributes
        // only while the start tag is still open.
        await this.WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await this.WriteXmlElementsAsync(writer).ConfigureAwait(false);
        // Closes the element opened above. Every await uses ConfigureAwait(false), so no captured
        // context is needed to resume.
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// Gets the type.
    /// </summary>
    /// <value>The type.</value>
    [JsonPropertyName("_t")]
    [XmlElement("_t")]
    public override string Type { get; } = "Actors/Applications/TorrinixApplications/Requests/SetDeviceOwner";

    /// <summary>
    /// Builds the notification from this request message, the response it answered and the actor
    /// that should receive it.
    /// </summary>
    protected internal override global::Torrinix.Messaging.NotificationMessage ToNotification(global::Torrinix.Messaging.IResponseMessage response, global::System.Guid targetActorId)
    {
        return new SetDeviceOwnerNotificationMessage(
            this,
            response,
            targetActorId
        );
    }

    /// <summary>
    /// Produces the record-style form "SetDeviceOwnerRequestMessage { ... }". If PrintMembers
    /// returns true after appending "OwnerId = x", the result ends " x }". If it returns false, the
    /// result is "SetDeviceOwnerRequestMessage { }".
    /// </summary>
    public override string ToString()
    {
        var builder = new global::System.Text.StringBuilder();
        builder.Append("SetDeviceOwnerRequestMessage")
               .Append(" { ");
        if (PrintMembers(builder))
        {
            builder.Append(' ');
        }
        builder.Append('}');
        return builder.ToString();
    }

    /// <summary>
    /// Adds no members of its own. Whatever the base prints, and its return value, decides the
    /// spacing in ToString.
    /// </summary>
    protected override bool PrintMembers(global::System.Text.StringBuilder builder)
    {
        return base.PrintMembers(builder);
    }

    /// <summary>
    /// The hash comes only from base state, matching Equals, which also defers entirely to the
    /// base.
    /// </summary>
    public override int GetHashCode() => base.GetHashCode();

    public bool Equals(SetDeviceOwnerRequestMessage? other)
    {
        // A reference match returns true at once. Every other case, including a null other, is
        // decided by base.Equals.
        return (object)this == other || base.Equals(other);
    }

    /// <summary>
    /// The copy constructor used by with-expressions. All copying happens in the base, since this
    /// record declares no other settable state.
    /// </summary>
    private SetDeviceOwnerRequestMessage(SetDeviceOwnerRequestMessage original) : base(original)
    {
    }
}

using Torrinix.Actors.SigningAuthorities.Devices.Responses;
using Torrinix.Graph;
using Torrinix.Messaging;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Text.Json;

namespace Torrinix.Actors.SigningAuthorities.Devices.Selmelix.Requests;

/// <summary>
/// An <see cref="IRequestMessage"/> that represents the add a device request
/// <see cref="Torrinix.Actors.SigningAuthorities.Devices.Selmelix.Requests.IAddDeviceRequest"/> issued by an actor.
/// </summary>
// ReSharper disable once CommentTypo

[XmlType("AddDeviceRequestMessage", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record AddDeviceRequestMessage : RequestMessage<IAddDeviceRequest>, IAddDeviceRequestMessage
{
    /// <summary>
    /// Keeps request messages of other types that have the same base fields from comparing as
    /// equal.
    /// </summary>
    protected override System.Type EqualityContract => typeof(AddDeviceRequestMessage);

    [XmlElement("_t")]
    [JsonPropertyName("_t")]
    public override string Type => "Actors/SigningAuthorities/Devices/Selmelix/Requests/AddDevice";
    
    /// <summary>
    /// Initializes a new instance of the <see cref="AddDeviceRequestMessage"/> record with the specified add a device
    /// request.
    /// </summary>
    /// <param name="correlation">The optional <see cref="IMessage"/> that led to this message.</param>
    /// <param name="actorId">The ID of the actor that is sending this message.</param>
    /// <param name="request">The <see cref="IAddDeviceRequest"/> that is to be made.</param>
    /// <param name="source">The optional source of the device request.</param>
    public AddDeviceRequestMessage(IMessage? correlation, Guid actorId, IAddDeviceRequest request, RequestSource? source = default)
        : base(correlation, actorId, request, source)
    {
    }

    /// <summary>
    /// "request" is read with the Get variant, unlike the response's optional "result", so a
    /// request message must carry its request.
    /// </summary>
    internal AddDeviceRequestMessage(JsonElement json)
        : base(json.GetAddDeviceRequest("request"), json)
    {

    }

    /// <summary>
    /// The request element is resolved with the given default prefix against the namespaces in nsmgr.
    /// </summary>
    internal AddDeviceRequestMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
        : base(xmlElement.GetAddDeviceRequestFromElement("request", defaultPrefix, nsmgr), xmlElement, defaultPrefix, nsmgr)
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
        await writer.WriteStartElementAsync(default, "AddDeviceRequestMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }
        
    /// <inheritdoc />
    protected internal override NotificationMessage ToNotification(IResponseMessage response, Guid targetActorId)
    {
        // Builds the notification that pairs this request with its response, addressed to the
        // target actor.
        return new AddDeviceNotificationMessage(this, response, targetActorId);
    }

    /// <inheritdoc />
    public override string ToString()
    {
        var builder = new StringBuilder();
        builder.Append("AddDeviceRequestMessage");
        builder.Append(" { ") ;
        if (PrintMembers(builder))
        {
            builder.Append(' ') ;
        }

        builder.Append('}');
        return builder.ToString() ;
    }

    protected override bool PrintMembers(StringBuilder builder)
    {
        return base.PrintMembers(builder);
    }

    /// <inheritdoc />
    public override int GetHashCode()
    {
        return base.GetHashCode();
    }

    /// <inheritdoc />
    public bool Equals(AddDeviceRequestMessage? other)
    {
        // Equality and hashing rely only on the base state, so the two stay consistent.
        return (object)this == other || base.Equals(other);
    }

    private AddDeviceRequestMessage(AddDeviceRequestMessage original)
        : base(original)
    {

    }
}

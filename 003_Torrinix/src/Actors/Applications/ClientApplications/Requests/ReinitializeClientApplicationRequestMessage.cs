using System;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Actors.Requests;
using Torrinix.Graph;
using Torrinix.Messaging;

namespace Torrinix.Actors.Applications.ClientApplications.Requests;

/// <summary>
/// Represents an IEEE-2030.5 reinitialize client application request instruction.
/// </summary>
/// <seealso cref="GrainRequestMessage" />
/// <seealso cref="IReinitializeClientApplicationRequestMessage" />
/// <seealso cref="System.IEquatable{T}" />
[XmlType(TypeName = "ReinitializeClientApplicationRequestMessage", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record ReinitializeClientApplicationRequestMessage
    : GrainRequestMessage
    , IReinitializeClientApplicationRequestMessage
    , IEquatable<ReinitializeClientApplicationRequestMessage>
{
    /// <inheritdoc />
    protected override Type EqualityContract => typeof(ReinitializeClientApplicationRequestMessage);
    /// <summary>
    /// Initializes a new instance of the <see cref="ReinitializeClientApplicationRequestMessage"/> class.
    /// </summary>
    /// <param name="correlation">The correlation message, responsible for associating request and response messages.</param>
    /// <param name="actorId">The targeted grain (actor) identifier.</param>
    /// <param name="source">The <see cref="RequestSource"/> where this request originated.</param>
    public ReinitializeClientApplicationRequestMessage(IMessage correlation, Guid actorId, RequestSource? source = null)
        : base(correlation, actorId, source)
    { }

    /// <summary>
    /// Internal so that only this assembly's serializers construct instances from JSON; fields are
    /// read by the base request constructor.
    /// </summary>
    internal ReinitializeClientApplicationRequestMessage(JsonElement json)
        : base(json)
    { }

    /// <summary>
    /// The prefix and namespace manager are expected to be non-null, so callers must apply defaults
    /// first.
    /// </summary>
    internal ReinitializeClientApplicationRequestMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
        : base(xmlElement, defaultPrefix, nsmgr)
    { }

    /// <summary>
    /// Gets the operational message type.
    /// </summary>
    [JsonPropertyName("_t")]
    [XmlElement("_t")] // Covenant: Fast XMLSerialization deviates from the property naming convention, yet its still necessary to facilitate polymorphic deserialization
    public override string Type => "Actors/Applications/ClientApplications/Requests/ReinitializeClientApplication";

    /// <inheritdoc/>
    public override void ToJson(Utf8JsonWriter writer)
    {
        // Adds no fields; the base writes the payload, including the _t type tag used to choose
        // this type when reading.
        base.ToJson(writer);
    }

    /// <inheritdoc/>
    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // The name and namespace must match the XmlType attribute for round-tripping.
        await writer.WriteStartElementAsync(null, "ReinitializeClientApplicationRequestMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        // Attributes must be written before any child elements.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <inheritdoc/>
    protected internal override NotificationMessage ToNotification(IResponseMessage response, Guid targetActorId)
    {
        // Pairs this request with its matching notification type so that subscribers get the
        // reinitialize notification for this request.
        return new ReinitializeClientApplicationNotificationMessage(this, response, targetActorId);
    }

    /// <inheritdoc/>
    public override string ToString()
    {
        var builder = new StringBuilder();
        builder.Append("ReinitializeClientApplicationRequestMessage");
        builder.Append(" { ");
        // The space is added only when members were printed, so an empty member list renders as "{
        // }".
        if (PrintMembers(builder))
        {
            builder.Append(' ');
        }
        builder.Append('}');
        return builder.ToString();
    }

    /// <inheritdoc/>
    protected override bool PrintMembers(StringBuilder builder)
    {
        return base.PrintMembers(builder);
    }

    /// <inheritdoc/>
    public override int GetHashCode() => base.GetHashCode();

    /// <inheritdoc/>
    public bool Equals(ReinitializeClientApplicationRequestMessage? other) => ReferenceEquals(this, other) || base.Equals(other);

    /// <summary>
    /// Initializes a new instance of the <see cref="ReinitializeClientApplicationRequestMessage" /> record using a prototype instance.
    /// </summary>
    /// <param name="original">The original instance used to create the new instance.</param>
    /// <exception cref="NullReferenceException">Thrown when the passed in <paramref name="original" /> is null.</exception>
    private ReinitializeClientApplicationRequestMessage(ReinitializeClientApplicationRequestMessage original) : base(original)
    {
    }

}

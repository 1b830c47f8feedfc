#nullable enable
using System;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Actors.Devices.Selmelix.Requests;
using Torrinix.Messaging;

namespace Torrinix.Actors.Devices.Selmelix.Requests;

/// <summary>
/// The XmlType namespace and name match the start element written in ToXmlAsync; change both
/// together or the written XML will not map back to this type.
/// </summary>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "SelmelixGetNotificationMessage")]
public sealed record SelmelixGetNotificationMessage : NotificationMessage
{
    /// <inheritdoc />
    protected override Type EqualityContract => typeof(SelmelixGetNotificationMessage);

    /// <summary>
    /// Initializes a new instance of <see cref="SelmelixGetNotificationMessage"/>
    /// </summary>
    /// <param name="request">Gets the request.</param>
    /// <param name="response">Gets the response.</param>
    /// <param name="targetActorId">Gets the actor id (grain id) associated with this message.</param>
    public SelmelixGetNotificationMessage(ISelmelixGetRequestMessage request, IResponseMessage response, Guid targetActorId)
        : base(request, response, targetActorId)
    {
    }

    /// <inheritdoc />
    internal SelmelixGetNotificationMessage(JsonElement json)
        : base(json)
    {
    }

    /// <inheritdoc />
    internal SelmelixGetNotificationMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
        : base(xmlElement, defaultPrefix, nsmgr)
    {
    }

    /// <inheritdoc />
    public override void ToJson(Utf8JsonWriter writer)
    {
        // Writes nothing of its own; all fields come from NotificationMessage.
        base.ToJson(writer);
    }

    /// <inheritdoc />
    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // The start element, attributes, child elements and end element must be written in this
        // order, because XmlWriter rejects attributes once child content has begun.
        await writer.WriteStartElementAsync(default, "SelmelixGetNotificationMessage",
            "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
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
        // Gives the same "Name { members }" shape as a compiler-made record ToString, while still
        // using the overridden PrintMembers.
        StringBuilder stringBuilder = new();
        stringBuilder.Append(nameof(SelmelixGetNotificationMessage));
        stringBuilder.Append(" { ");
        // The extra space goes in only when members were printed, so an empty record shows as
        // "SelmelixGetNotificationMessage { }".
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
    public bool Equals(SelmelixGetNotificationMessage? other)
    {
        // Shortcut for the same instance; any other comparison, null included, is left to the base
        // record equality.
        if (ReferenceEquals(this, other))
        {
            return true;
        }

        return base.Equals(other);
    }

    /// <inheritdoc />
    private SelmelixGetNotificationMessage(SelmelixGetNotificationMessage original)
        : base(original)
    {
    }

    /// <inheritdoc />
    [JsonPropertyName("_rt")]
    [XmlElement("_rt")]
    public override string RequestType => "Actors/Devices/Selmelix/Requests/SelmelixGet";
}

/*
 * Carries an energy storage system definition as the payload of a request addressed to an actor
 * id, and converts it to and from JSON and XML in the 2030.5 namespace. The definition is always
 * read from a child named "request", and the base record reads and writes every other part.
 * Equality, hashing and printing all defer to the base, and this type is pinned as the equality
 * contract. ToNotification pairs the request with a response to build the matching notification.
 */
namespace Torrinix.Actors.Sites.Requests;

using Torrinix.Actors.Devices.EnergyStorageSystem;
using Torrinix.Messaging;
using Torrinix.Text.Json;
using System.Net.Http.Headers;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;

[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "AddEnergyStorageSystemRequestMessage")]
public sealed record AddEnergyStorageSystemRequestMessage : RequestMessage<IEnergyStorageSystemDefinition>, IAddEnergyStorageSystemRequestMessage, IEquatable<AddEnergyStorageSystemRequestMessage>
{
    /// <summary>
    /// Pinning the contract to this type means an instance only equals another instance of this
    /// exact type, even when the base fields match.
    /// </summary>
    protected override Type EqualityContract
        => typeof(AddEnergyStorageSystemRequestMessage);

    public AddEnergyStorageSystemRequestMessage(IMessage correlation, Guid actorId, IEnergyStorageSystemDefinition request, RequestSource? source = null)
        : base(correlation, actorId, request, source)
    {
    } // AddEnergyStorageSystemRequestMessage

    /// <summary>
    /// The definition is parsed from the "request" property first and handed to the base, which
    /// then reads the remaining fields from the same element.
    /// </summary>
    internal AddEnergyStorageSystemRequestMessage(JsonElement json)
        : base(json.GetEnergyStorageSystemDefinition("request"), json)
    {
    } // AddEnergyStorageSystemRequestMessage

    /// <summary>
    /// The definition is read from the "request" child element using defaultPrefix,
    /// as the base reads the rest.
    /// </summary>
    internal AddEnergyStorageSystemRequestMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
        : base(xmlElement.GetEnergyStorageSystemDefinitionFromElement("request", defaultPrefix, nsmgr), xmlElement, defaultPrefix, nsmgr)
    {
    } // AddEnergyStorageSystemRequestMessage

    public override void ToJson(Utf8JsonWriter writer)
        => base.ToJson(writer);

    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // A null prefix leaves the writer to pick the prefix for the namespace, so the element
        // name stays fixed whatever prefix is in scope.
        await writer.WriteStartElementAsync(null, "AddEnergyStorageSystemRequestMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        // Attributes must be written before any child element, because an XmlWriter cannot add
        // attributes once element content has started.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    } // ToXmlAsync

    /// <summary>
    /// The "_t" value is the type tag written into the serialized form.
    /// </summary>
    [JsonPropertyName("_t"), XmlElement("_t")]
    public override string Type
        => "Actors/Sites/Requests/AddEnergyStorageSystem";

    protected internal override NotificationMessage ToNotification(IResponseMessage response, Guid targetActorId)
        => new AddEnergyStorageSystemNotificationMessage(this, response, targetActorId);

    public override string ToString()
    {
        StringBuilder stringBuilder = new();

        stringBuilder.Append(nameof(AddEnergyStorageSystemRequestMessage));
        stringBuilder.Append(" { ");

        // PrintMembers returns true only when it appended something, so an empty message prints as
        // "AddEnergyStorageSystemRequestMessage { }" with a single space.
        if (PrintMembers(stringBuilder))
            stringBuilder.Append(' ');

        stringBuilder.Append('}');

        return stringBuilder.ToString();
    } // ToString

    protected override bool PrintMembers(StringBuilder builder)
        => base.PrintMembers(builder);

    public override int GetHashCode()
        => base.GetHashCode();

    /// <summary>
    /// The reference check returns true for the same instance without comparing fields.
    /// </summary>
    public bool Equals(AddEnergyStorageSystemRequestMessage? other)
        => ((object)this == other)
        || base.Equals(other);

    /// <summary>
    /// A record's `with` expression calls this copy constructor, which copies state through the
    /// base.
    /// </summary>
    private AddEnergyStorageSystemRequestMessage(AddEnergyStorageSystemRequestMessage original)
        : base(original)
    {
    } // AddEnergyStorageSystemRequestMessage
} // AddEnergyStorageSystemRequestMessage

using Torrinix.Messaging;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
namespace Torrinix.Actors.CSIP.Requests;

/// <summary>
/// An implementation of the <see cref="INotificationMessage" /> for the type <see cref="AddSelmelixDeviceNotificationMessage" />.
/// </summary>
[XmlType
(
    Namespace = "urn:ieee:std:2030.5:ns",
    TypeName = "AddSelmelixDeviceNotificationMessage"
)]
public sealed record AddSelmelixDeviceNotificationMessage : NotificationMessage, IEquatable<AddSelmelixDeviceNotificationMessage>
{
    /// <inheritdoc/>
    protected override Type EqualityContract => typeof(AddSelmelixDeviceNotificationMessage);

    /// <summary>
    /// Initializes a new instance of the <see cref="AddSelmelixDeviceNotificationMessage" /> class, that creates a new instance of the <see cref="AddSelmelixDeviceNotificationMessage" /> with the specified request and response messages, and target actor id.
    /// </summary>
    public AddSelmelixDeviceNotificationMessage
    (
        IAddSelmelixDeviceRequestMessage request,
        IResponseMessage response,
        Guid targetActorId
    )
        : base
        (
            request,
            response,
            targetActorId
        )
    {

    }

    /// <summary>
    /// Initializes a new instance of the <see cref="AddSelmelixDeviceNotificationMessage" /> class by deserializing the specified <see cref="JsonElement" />.
    /// </summary>
    internal AddSelmelixDeviceNotificationMessage(JsonElement json)
        : base(json)
    {

    }

    /// <summary>
    /// Initializes a new instance of the <see cref="AddSelmelixDeviceNotificationMessage" /> class by deserializing the specified <see cref="XmlElement" />.
    /// </summary>
    internal AddSelmelixDeviceNotificationMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
        : base(xmlElement, defaultPrefix, nsmgr)
    {

    }

    /// <summary>
    /// Serializes the contents of this <see cref="AddSelmelixDeviceNotificationMessage" /> as an Json object.
    /// </summary>
    /// <param name="writer">The <see cref="Utf8JsonWriter" />.</param>
    public override void ToJson(Utf8JsonWriter writer)
    {
        base.ToJson(writer);
    }

    /// <summary>
    /// Serializes the contents of this <see cref="AddSelmelixDeviceNotificationMessage" /> as an Xml element.
    /// </summary>
    /// <param name="writer">The <see cref="XmlWriter" />.</param>
    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // The element is always written in the 2030.5 namespace with no explicit prefix, while
        // readers default to the "ns" prefix, so both sides agree on the namespace and not on the
        // prefix text.
        await writer.WriteStartElementAsync(prefix: default, "AddSelmelixDeviceNotificationMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        // Attributes must be written before any child element, otherwise XmlWriter rejects them
        // once content has started.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// The wire key "_rt" carries the request type, and the initializer fixes it per type, so
    /// renaming the string changes what receivers see on the wire.
    /// </summary>
    [JsonPropertyName("_rt")]
    [XmlElement("_rt")]
    public override string RequestType { get; } = "Actors/CSIP/Requests/AddSelmelixDevice";

    #region MSG-$0201

    /// <summary>
    /// Returns a string that represents the current object.
    /// </summary>
    /// <returns>A string that represents the current object.</returns>
    public override string ToString()
    {
        var builder = new StringBuilder();
        builder.Append("AddSelmelixDeviceNotificationMessage");
        builder.Append(" { ");
        // PrintMembers returns true when it wrote something, and only then is a space added before
        // the closing brace, giving "Name { ... }" or "Name { }".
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
        // This type adds no members, so printing, hashing and equality all go to the base record.
        return base.PrintMembers(builder);
    }

    /// <inheritdoc />
    public override int GetHashCode()
    {
        return base.GetHashCode();
    }

    /// <summary>
    /// Determines whether the specified <see cref="AddSelmelixDeviceNotificationMessage" /> instances are considered equal.
    /// </summary>
    /// <param name="other">The object to compare with the current object.</param>
    public bool Equals(AddSelmelixDeviceNotificationMessage? other)
    {
        // The reference check short-circuits the case where both sides are the same instance; all
        // other cases are decided by the base record.
        return ReferenceEquals(this, other) || base.Equals(other);
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="AddSelmelixDeviceNotificationMessage" /> class.
    /// </summary>
    /// <param name="original">The original.</param>
    private AddSelmelixDeviceNotificationMessage(AddSelmelixDeviceNotificationMessage original)
        : base(original)
    {

    }

    #endregion

}

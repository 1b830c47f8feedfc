using System.Text.Json;
using System.Xml;
using Torrinix.Messaging;
using System.Xml.Serialization;

namespace Torrinix.Actors.Companies.Support.Requests;

/// <summary>
/// When the actor has performed the action resulting from a <see cref="IResetSupportCompanyRequestMessage">ResetSupportCompany</see>
/// request message, it SHALL send a <em>ResetSupportCompany response</em> message to the subscribers of the
/// request type with the indicated parameters.
///
/// (Generated)
/// </summary>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "ResetSupportCompanyNotificationMessage")]
public sealed record ResetSupportCompanyNotificationMessage : NotificationMessage, IEquatable<ResetSupportCompanyNotificationMessage>
{
    /// <inheritdoc/>
    protected override Type EqualityContract => typeof (ResetSupportCompanyNotificationMessage);

    /// <summary>
    /// Initializes a new instance of the <see cref="ResetSupportCompanyNotificationMessage" /> class using the specified
    /// <paramref name="request"/> and <paramref name="response"/>.
    /// </summary>
    public ResetSupportCompanyNotificationMessage(IResetSupportCompanyRequestMessage request, IResponseMessage response, Guid targetActorId)
        : base(request, response, targetActorId)
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="ResetSupportCompanyNotificationMessage"/> class from json.
    /// </summary>
    internal ResetSupportCompanyNotificationMessage(JsonElement json)
        : base(json)
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="ResetSupportCompanyNotificationMessage"/> class from xml.
    /// </summary>
    internal ResetSupportCompanyNotificationMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
        : base(xmlElement, defaultPrefix, nsmgr)
    {
    }

    /// <summary>
    /// Serializes this <see cref="ResetSupportCompanyNotificationMessage"/> as json using a <see cref="Utf8JsonWriter"/>.
    /// </summary>
    /// <param name="writer">The <see cref="Utf8JsonWriter"/> to write the serialized object to.</param>
    public override void ToJson(Utf8JsonWriter writer)
    {
        // Only the inherited members are written, because this message has no fields of its own;
        // the _rt request type travels through the base writer.
        base.ToJson(writer);
    }

    /// <summary>
    /// Serializes this <see cref="ResetSupportCompanyNotificationMessage" /> as xml using a <see cref="XmlWriter"/>.
    /// </summary>
    /// <param name="writer">The <see cref="XmlWriter"/> to write the serialized object to.</param>
    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // The element name must match the XmlType TypeName and namespace so that the reader in the
        // XML serializer class finds this element again.
        await writer.WriteStartElementAsync(null, "ResetSupportCompanyNotificationMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);

        // Write attributes...
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        // Write elements...
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        // Attributes have to be written before any child element, because an XmlWriter cannot add
        // attributes to an element once content has started.
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <inheritdoc/>
    [XmlElement("_rt")]
    [System.Text.Json.Serialization.JsonPropertyName("_rt")]
    public override string RequestType => "Actors/Companies/Support/Requests/ResetSupportCompany";

    /// <inheritdoc />
    public override string ToString()
    {
        // This rebuilds the record's usual "Name { members }" format under this type's name, so
        // the text does not depend on how the base type prints itself.
        var builder = new System.Text.StringBuilder();
        builder.Append("ResetSupportCompanyNotificationMessage");
        builder.Append(" { ");

        // The space before the closing brace is added only when PrintMembers wrote something, so a
        // message with no members prints as "Name { }".
        if (PrintMembers(builder))
        {
            builder.Append(' ');
        }

        builder.Append('}');

        return builder.ToString();
    }

    /// <inheritdoc />
    protected override bool PrintMembers(System.Text.StringBuilder builder)
    {
        // No members are added here, so the output is exactly what the base type prints.
        return base.PrintMembers(builder);
    }

    /// <inheritdoc />
    public override int GetHashCode()
        => base.GetHashCode();

    /// <inheritdoc />
    public bool Equals(ResetSupportCompanyNotificationMessage? other)
        => ReferenceEquals(this, other) || base.Equals(other);


    /// <summary>
    /// This is the copy constructor used by record "with" expressions, and it has to chain to the
    /// base copy so that the inherited state is carried over.
    /// </summary>
    private ResetSupportCompanyNotificationMessage(ResetSupportCompanyNotificationMessage original)
        : base(original)
    {
    }

}

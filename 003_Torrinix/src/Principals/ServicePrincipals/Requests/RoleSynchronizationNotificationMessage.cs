/*
 * Defines a sealed notification record that pairs an IRoleSynchronizationRequestMessage with its
 * response and a target actor id. It can also be rebuilt from a JSON or XML element through the
 * base constructors. ToJson and ToXmlAsync wrap the base writers, the XML form inside an element
 * named after this type. RequestType is fixed to the same string that
 * RoleSynchronizationRequestMessage uses as its Type.
 */
using System.Diagnostics.CodeAnalysis;
using System.Xml.Serialization;
using Torrinix.Messaging;
using Torrinix.Text.Json;
using Xml = System.Xml;

namespace Torrinix.Principals.ServicePrincipals.Requests;

#nullable enable

/// <summary>
/// Represents a notification message that reports the result of a role synchronization request.
/// </summary>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = nameof(RoleSynchronizationNotificationMessage))]
public sealed record RoleSynchronizationNotificationMessage
    : NotificationMessage
{
    /// <inheritdoc/>
    protected sealed override Type EqualityContract => typeof(RoleSynchronizationNotificationMessage);

    /// <inheritdoc/>
    public RoleSynchronizationNotificationMessage(
        IRoleSynchronizationRequestMessage request,
        IResponseMessage response,
        Guid targetActorId)
        : base(request, response, targetActorId)
    {
    }

    /// <inheritdoc/>
    internal RoleSynchronizationNotificationMessage(System.Text.Json.JsonElement json)
    : base(json)
    {
    }

    /// <inheritdoc/>
    internal RoleSynchronizationNotificationMessage(
        Xml.XmlElement xmlElement,
        string defaultPrefix,
        Xml.XmlNamespaceManager nsmgr)
        : base(xmlElement, defaultPrefix, nsmgr)
    {
    }

    /// <inheritdoc/>
    public override void ToJson(System.Text.Json.Utf8JsonWriter writer)
    {
        // All JSON comes from the base writer, so a property added here would also need writing in
        // this method.
        base.ToJson(writer);
    }

    /// <inheritdoc/>
    public override async System.Threading.Tasks.ValueTask ToXmlAsync(Xml.XmlWriter writer)
    {
        // The element name comes from nameof, so the XML name follows the type name. A null prefix
        // leaves the choice of prefix to the writer.
        await writer
            .WriteStartElementAsync(
                null,
                nameof(RoleSynchronizationNotificationMessage),
                "urn:ieee:std:2030.5:ns")
            .ConfigureAwait(false);

        // Attributes have to be written before child elements, because XmlWriter rejects
        // attributes once element content has started.
        await WriteXmlAttributesAsync(writer)
            .ConfigureAwait(false);

        await WriteXmlElementsAsync(writer)
            .ConfigureAwait(false);

        // Closes the element opened at the start, which keeps the caller's document balanced.
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// Gets the request type.
    /// </summary>
    [XmlElement("_rt")]
    [System.Text.Json.Serialization.JsonPropertyName("_rt")]
    public sealed override string RequestType
        => "Principals/ServicePrincipals/Requests/RoleSynchronization";

    /// <inheritdoc/>
    public override string ToString()
    {
        System.Text.StringBuilder builder = new System.Text.StringBuilder();
        builder.Append(nameof(RoleSynchronizationNotificationMessage));
        builder.Append(" { ");
        // The extra space is added only when members were printed, so an empty record prints as
        // "RoleSynchronizationNotificationMessage { }".
        if (PrintMembers(builder))
        {
            builder.Append(' ');
        }
        builder.Append('}');
        return builder.ToString();
    }

    /// <inheritdoc/>
    protected override bool PrintMembers(System.Text.StringBuilder builder)
    => base.PrintMembers(builder);

    /// <inheritdoc />
    public override int GetHashCode()
    => base.GetHashCode();

    /// <inheritdoc />
    public bool Equals(RoleSynchronizationNotificationMessage? other)
        => ReferenceEquals(this, other) || base.Equals(other);

    /// <summary>
    /// Private copy constructor used by with-expressions on this sealed record.
    /// </summary>
    private RoleSynchronizationNotificationMessage(RoleSynchronizationNotificationMessage original)
        : base(original)
    {
    }
}

#nullable restore

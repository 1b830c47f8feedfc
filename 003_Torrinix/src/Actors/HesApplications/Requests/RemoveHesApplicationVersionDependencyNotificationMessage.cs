/*
 * Notification record tied to a remove-dependency request for a HES application version. It adds
 * no data of its own, so the request, response and target actor id all live in
 * NotificationMessage. The request record's ToNotification is what builds it. Its JSON and XML
 * constructors and writers defer entirely to the base, adding only a wrapper element and a fixed
 * request type string.
 */
using System;
using Torrinix.Messaging;

namespace Torrinix.Actors.HesApplications.Requests;

[System.Xml.Serialization.XmlType(Namespace = "urn:ieee:std:2030.5:ns",
    TypeName = "RemoveHesApplicationVersionDependencyNotificationMessage")]
public sealed record RemoveHesApplicationVersionDependencyNotificationMessage : NotificationMessage, System.IEquatable<RemoveHesApplicationVersionDependencyNotificationMessage>
{
    protected override System.Type EqualityContract => typeof(RemoveHesApplicationVersionDependencyNotificationMessage);

    /// <summary>
    /// Accepts only the remove-dependency request interface, so a notification cannot be paired
    /// with an unrelated request type.
    /// </summary>
    public RemoveHesApplicationVersionDependencyNotificationMessage(IRemoveHesApplicationVersionDependencyRequestMessage request, Torrinix.Messaging.IResponseMessage response, Guid targetActorId) : base(request, response, targetActorId)
    {
    }

    internal RemoveHesApplicationVersionDependencyNotificationMessage(System.Text.Json.JsonElement json) : base(json)
    {
    }

    internal RemoveHesApplicationVersionDependencyNotificationMessage(
        System.Xml.XmlElement xmlElement,
        string defaultPrefix,
        System.Xml.XmlNamespaceManager nsmgr) : base(
        xmlElement, defaultPrefix, nsmgr)
    {
    }

    public override void ToJson(System.Text.Json.Utf8JsonWriter writer)
    {
        base.ToJson(writer);
    }

    public override async System.Threading.Tasks.ValueTask ToXmlAsync(System.Xml.XmlWriter writer)
    {
        await writer.WriteStartElementAsync(null, "RemoveHesApplicationVersionDependencyNotificationMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);

        // Attributes are written before child elements because XmlWriter rejects attributes once
        // element content has started.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);

        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// Holds the same path string as the request message's Type property.
    /// </summary>
    [System.Text.Json.Serialization.JsonPropertyName("_rt")]
    [System.Xml.Serialization.XmlElement("_rt")]
    public override string RequestType => "Actors/HesApplications/Requests/RemoveHesApplicationVersionDependency";

    /// <inheritdoc />
    public override string ToString()
    {
        // For example, if PrintMembers returns false, this yields
        // "RemoveHesApplicationVersionDependencyNotificationMessage { }". The extra space is only
        // appended after members were printed.
        var builder = new System.Text.StringBuilder();
        builder.Append("RemoveHesApplicationVersionDependencyNotificationMessage");
        builder.Append(" { ");
        if (PrintMembers(builder))
        {
            builder.Append(' ');
        }

        builder.Append('}');
        return builder.ToString();
    }

    /// <inheritdoc />
    protected override bool PrintMembers(System.Text.StringBuilder builder)
        => base.PrintMembers(builder);

    /// <summary>
    /// Uses only the base hash, which stays consistent with Equals because this type adds no
    /// fields.
    /// </summary>
    public override int GetHashCode()
    {
        return base.GetHashCode();
    }

    public bool Equals(RemoveHesApplicationVersionDependencyNotificationMessage? other)
        => ReferenceEquals(this, other) || base.Equals(other);

    /// <summary>
    /// Copy constructor used when a with expression clones the record. It copies only what the base
    /// copy constructor copies.
    /// </summary>
    private RemoveHesApplicationVersionDependencyNotificationMessage(
        RemoveHesApplicationVersionDependencyNotificationMessage original) : base(original)
    {
    }
}

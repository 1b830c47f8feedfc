/*
 * Models the notification that pairs an application synchronization request with its response and
 * a target actor id. It can also be rebuilt from a JSON element or from an XML element with a
 * prefix and namespace manager. JSON output is left entirely to the base record. XML output wraps
 * the base-written attributes and child elements in an element named after this type, in a fixed
 * namespace URI. Equality, hashing and member printing all defer to the base record.
 */
using System.Xml.Serialization;
using Torrinix.Messaging;
using Torrinix.Text.Json;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using static System.Xml.XmlSerializationExtensions;

namespace Torrinix.Principals.ServicePrincipals.Requests;

/// <summary>
/// A.k.a., ApplicationSynchronizationNotificationMessage.
/// </summary>
[XmlType(TypeName = nameof(ApplicationSynchronizationNotificationMessage), Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record ApplicationSynchronizationNotificationMessage : NotificationMessage
{
    /// <summary>
    /// Returning this exact type gives the record equality contract a value unique to this type, so
    /// an instance is not treated as equal to another NotificationMessage type that holds the same
    /// data.
    /// </summary>
    protected override System.Type EqualityContract => typeof(ApplicationSynchronizationNotificationMessage);
    public ApplicationSynchronizationNotificationMessage(
        IApplicationSynchronizationRequestMessage request,
        IResponseMessage response,
        System.Guid targetActorId) : base(request, response, targetActorId)
    {
    }

    internal ApplicationSynchronizationNotificationMessage(System.Text.Json.JsonElement json) : base(json)
    {
    }

    internal ApplicationSynchronizationNotificationMessage(System.Xml.XmlElement xmlElement, string defaultPrefix, System.Xml.XmlNamespaceManager nsmgr) : base(xmlElement, defaultPrefix, nsmgr)
    {
    }

    public override void ToJson(System.Text.Json.Utf8JsonWriter writer)
    {
        base.ToJson(writer);
    }

    public override async System.Threading.Tasks.ValueTask ToXmlAsync(System.Xml.XmlWriter writer)
    {
        // Attributes are written before child elements because an XmlWriter accepts attributes
        // only right after the start element; writing elements first would leave no place for
        // them.
        await writer.WriteStartElementAsync(null, nameof(ApplicationSynchronizationNotificationMessage), "urn:ieee:std:2030.5:ns").ConfigureAwait(false); // Explicitly specify the namespace URI
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// This is the same route string that ApplicationSynchronizationRequestMessage exposes as Type,
    /// here serialized under "_rt" in both XML and JSON.
    /// </summary>
    [XmlElement("_rt"), JsonPropertyName("_rt")]
    public override string RequestType => "Principals/ServicePrincipals/Requests/ApplicationSynchronization";

    /// <summary>
    /// This gives record-style text: "ApplicationSynchronizationNotificationMessage { a = 1 }" when
    /// PrintMembers wrote something, and "ApplicationSynchronizationNotificationMessage { }" when
    /// it returned false.
    /// </summary>
    public override string ToString()
    {
        var builder = new StringBuilder();
        builder.Append(nameof(ApplicationSynchronizationNotificationMessage));
        builder.Append(" { ");
        if (PrintMembers(builder))
        {
            builder.Append(' ');
        }

        builder.Append('}');
        return builder.ToString();
    }

    protected override bool PrintMembers(StringBuilder builder)
        => base.PrintMembers(builder);

    /// <inheritdoc />
    public override int GetHashCode() => base.GetHashCode();

    public bool Equals(ApplicationSynchronizationNotificationMessage? other)
        => ReferenceEquals(this, other) || base.Equals(other);
}

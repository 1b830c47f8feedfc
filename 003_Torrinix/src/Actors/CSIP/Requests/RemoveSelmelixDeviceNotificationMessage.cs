/*
 * Defines the notification sent to an actor once a remove-device request has completed, built from
 * the request, its response and the target actor's Guid. Nearly all state and serialization live
 * in the NotificationMessage base: the JSON and XML constructors and ToJson forward to it, and
 * ToXmlAsync wraps the base's attribute and element output in a named element in the 2030.5
 * namespace. Equality, hashing and PrintMembers also defer to the base, so this record adds only
 * its type name, its RequestType string and its EqualityContract.
 */
using System;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Messaging;

namespace Torrinix.Actors.CSIP.Requests;

/// <summary>
/// The namespace and type name here match the element that ToXmlAsync writes by hand.
/// </summary>
[XmlType(Namespace="urn:ieee:std:2030.5:ns",TypeName="RemoveSelmelixDeviceNotificationMessage")]
public sealed record RemoveSelmelixDeviceNotificationMessage : NotificationMessage
{
    /// <inheritdoc />
    protected override Type EqualityContract => typeof(RemoveSelmelixDeviceNotificationMessage);
    
    /// <inheritdoc />
    /// <param name="request">The request that has been completed.</param>
    /// <param name="targetActorId">The identifier of the actor being notified.</param>
    public RemoveSelmelixDeviceNotificationMessage(IRemoveSelmelixDeviceRequestMessage request, IResponseMessage response, Guid targetActorId) : base(request, response, targetActorId)
    {
    }

    /// <summary>
    /// Reached through the JSON serializer extensions; the base constructor reads every field.
    /// </summary>
    internal RemoveSelmelixDeviceNotificationMessage(JsonElement json) : base(json)
    {
    }

    /// <summary>
    /// Lets the XML readers rebuild a notification; the prefix and namespace manager pass to the
    /// base unchanged.
    /// </summary>
    internal RemoveSelmelixDeviceNotificationMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(xmlElement, defaultPrefix, nsmgr)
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
        // Attributes go out before child elements because XmlWriter rejects attributes once
        // element content has begun, and the end element closes what the first call opened.
        await writer.WriteStartElementAsync(null, "RemoveSelmelixDeviceNotificationMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }
   
    /// <inheritdoc />
    [JsonPropertyName("_rt")]
    [XmlElement("_rt")]
    public override string RequestType => "Actors/CSIP/Requests/RemoveSelmelixDevice";
    
    /// <inheritdoc />
    public override string ToString()
    {
        // Produces "RemoveSelmelixDeviceNotificationMessage { members }", with an extra space only
        // when PrintMembers wrote something.
        var builder = new StringBuilder();
        builder.Append("RemoveSelmelixDeviceNotificationMessage");
        builder.Append(" { ");
        
        if (PrintMembers(builder))
            builder.Append(' ');
        builder.Append('}');

        return builder.ToString();
    }

    /// <inheritdoc />
    protected override bool PrintMembers(StringBuilder builder)
    {
        // Has no members of its own, so the output is the base's members, and the return value
        // tells ToString whether any were written.
        return base.PrintMembers(builder);
    }

    /// <inheritdoc />
    public override int GetHashCode() => base.GetHashCode();

    /// <inheritdoc />
    public bool Equals(RemoveSelmelixDeviceNotificationMessage? other)
    {
        // A reference match returns at once; otherwise the base comparison decides.
        return ReferenceEquals(this, other) || base.Equals(other);
    }
    
    /// <summary>
    /// Copy constructor used by with-expressions; the copying is left to the base.
    /// </summary>
    private RemoveSelmelixDeviceNotificationMessage(RemoveSelmelixDeviceNotificationMessage original) : base(original)
    {
    }
}

/*
 * Defines the notification record tied to a remove-signing-authority request. It is built from the
 * request message, its response and a target actor id, or read back from JSON or XML through the
 * NotificationMessage constructors. It adds no data of its own: JSON output, member printing,
 * hashing and equality all go to the base, while XML output wraps the base attributes and elements
 * in an element named after this type in the 2030.5 namespace.
 */
using System;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Messaging;

namespace Torrinix.Actors.Applications.TorrinixApplications.Requests;

[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "RemoveSigningAuthorityNotificationMessage")]
public sealed record RemoveSigningAuthorityNotificationMessage : NotificationMessage,
    IEquatable<RemoveSigningAuthorityNotificationMessage>
{
    /// <inherit-doc />
    protected override Type EqualityContract {get;} = typeof(RemoveSigningAuthorityNotificationMessage);

    public RemoveSigningAuthorityNotificationMessage(IRemoveSigningAuthorityRequestMessage request,
        IResponseMessage response, Guid targetActorId) : base(request, response, targetActorId)
    {
    }

    internal RemoveSigningAuthorityNotificationMessage(JsonElement json) : base(json)
    {
    }

    internal RemoveSigningAuthorityNotificationMessage(XmlElement xmlElement, string defaultPrefix,
        XmlNamespaceManager nsmgr) : base(xmlElement, defaultPrefix, nsmgr)
    {
    }
    
    /// <inherit-doc />
    public override void ToJson(Utf8JsonWriter writer)
    {
        base.ToJson(writer);
    }


    /// <inherit-doc />
    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // Attributes can only be written while the start tag is still open, so
        // WriteXmlAttributesAsync must run before WriteXmlElementsAsync; the end element then
        // closes this wrapper.
        await writer.WriteStartElementAsync(null, "RemoveSigningAuthorityNotificationMessage", "urn:ieee:std:2030.5:ns")
            .ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <inherit-doc />
    [JsonPropertyName("_rt")]
    [XmlElement("_rt")]
    public override string RequestType {get;} = "Actors/Applications/TorrinixApplications/Requests/RemoveSigningAuthority";

    /// <inherit-doc />
    public override string ToString()
    {
        StringBuilder builder = new("RemoveSigningAuthorityNotificationMessage");
        builder.Append(" { ");

        // When PrintMembers returns true the text reads like
        // "RemoveSigningAuthorityNotificationMessage { X = 1 }"; when it returns false the text is
        // "RemoveSigningAuthorityNotificationMessage { }".
        if (PrintMembers(builder))
        {
            builder.Append(' ');
        }

        builder.Append('}');
        return builder.ToString();
    }

    /// <inherit-doc />
    protected override bool PrintMembers(StringBuilder builder)
    {
        return base.PrintMembers(builder);
    }


    /// <inherit-doc />
    public override int GetHashCode()
    {
        return base.GetHashCode();
    }

    /// <inherit-doc />
    public bool Equals(RemoveSigningAuthorityNotificationMessage? other)
    {
        // A reference match returns at once; otherwise the base record comparison also checks
        // EqualityContract, which is this exact type, so another notification type with the same
        // field values is not equal.
        return ReferenceEquals(this, other) || base.Equals(other);
    }

    /// <summary>
    /// Record with-expressions use this copy constructor to clone the notification.
    /// </summary>
    private RemoveSigningAuthorityNotificationMessage(RemoveSigningAuthorityNotificationMessage original) : base(
        original)
    {
    }
}

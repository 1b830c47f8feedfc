//HintName: GetB2CUserProfileNotificationMessage.cs
#nullable enable
#pragma warning disable CS1591
namespace Torrinix.Principals.ServicePrincipals.Requests;
using Torrinix.Messaging;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using Torrinix.Text.Json;
using System.Xml;
using System.Xml.Serialization;

/// <summary>
/// The XML type mapping puts the record in the namespace urn:ieee:std:2030.5:ns, the same namespace
/// ToXmlAsync writes and the XML reader extensions bind to the prefix "ns" by default.
/// </summary>
[XmlTypeAttribute(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "GetB2CUserProfileNotificationMessage")]
public sealed record GetB2CUserProfileNotificationMessage : NotificationMessage, global::System.IEquatable<GetB2CUserProfileNotificationMessage>
{
    /// <summary>
    /// EqualityContract returns this exact type, so the record equality in the base treats an
    /// instance of any other NotificationMessage type as unequal, even when all inherited members
    /// match.
    /// </summary>
    protected override global::System.Type EqualityContract => typeof(GetB2CUserProfileNotificationMessage);
    /// <summary>
    /// Passes the request, response and target actor id straight to the base; this record adds no
    /// state of its own.
    /// </summary>
    public GetB2CUserProfileNotificationMessage(Torrinix.Principals.ServicePrincipals.Requests.IGetB2CUserProfileRequestMessage request, Torrinix.Messaging.IResponseMessage response, global::System.Guid targetActorId) : base(request, response, targetActorId)
    {
    }
    
    /// <summary>
    /// Called by GetB2CUserProfileNotificationMessageJsonSerializer; all field reading happens in
    /// the base constructor.
    /// </summary>
    internal GetB2CUserProfileNotificationMessage(JsonElement json) : base(json)
    {
    }
    /// <summary>
    /// Called by GetB2CUserProfileNotificationMessageXmlSerializer, which supplies "ns" and a
    /// namespace manager when its caller passes none.
    /// </summary>
    internal GetB2CUserProfileNotificationMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(xmlElement, defaultPrefix, nsmgr)
    {
    }

    /// <summary>
    /// Emits only what base.ToJson writes, because this type declares no fields beyond the
    /// overridden RequestType.
    /// </summary>
    public override void ToJson(Utf8JsonWriter writer)
    {
        base.ToJson(writer);
    }

    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // Attributes must follow the start element and come before any child elements, because
        // XmlWriter rejects attributes once element content has been written.
        await writer.WriteStartElementAsync(null, "GetB2CUserProfileNotificationMessage", @"urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);//GetB2CUserProfileNotificationMessage
    }

    /// <summary> Request type </summary>
    [JsonPropertyName("_rt")]
    [XmlElement("_rt")]
    public override string RequestType => "Principals/ServicePrincipals/Requests/GetB2CUserProfile";

    /// <inheritdoc/>
    public override string ToString()
    {
        var stringBuilder = new StringBuilder();
        stringBuilder.Append("GetB2CUserProfileNotificationMessage");
        stringBuilder.Append(" { ");
        // PrintMembers returns true only when it wrote something, so the padding space is added
        // only then: "Name { A = 1 }" with members, "Name { }" without.
        if (PrintMembers(stringBuilder))
        {
            stringBuilder.Append(' ');
        }
        stringBuilder.Append('}');
        return stringBuilder.ToString();
    }

    /// <inheritdoc/>
    protected override bool PrintMembers(StringBuilder builder) => base.PrintMembers(builder);
    /// <summary>
    /// The hash comes wholly from the base, which keeps it consistent with Equals below, which also
    /// defers to the base.
    /// </summary>
    public override int GetHashCode() => base.GetHashCode();

    /// <summary>
    /// ReferenceEquals is a shortcut for the same instance; otherwise base.Equals decides, and
    /// EqualityContract makes objects of different types unequal.
    /// </summary>
    public bool Equals(GetB2CUserProfileNotificationMessage? other) => ReferenceEquals(this, other) || (base.Equals(other));

    /// <summary>
    /// This is the copy constructor behind record `with` expressions; it copies only base state.
    /// </summary>
    private GetB2CUserProfileNotificationMessage(GetB2CUserProfileNotificationMessage original) : base(original)
    {
    }
}

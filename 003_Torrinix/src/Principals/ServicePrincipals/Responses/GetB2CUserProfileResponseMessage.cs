/*
 * Wraps a user-profile lookup result, or a request failure, in a response message that can be
 * rebuilt from JSON or XML and written back out. Instances come from one of four places: the
 * public constructor with a profile, ForException with an error, or one of the two internal
 * parsers. Each parser reads the "result" member as a user profile and hands the whole element to
 * the base class for the shared message fields. XML output wraps the base's attributes and
 * elements in an element named for this type in the message namespace.
 */
using Torrinix.Graph;
using Torrinix.Messaging;
using Torrinix.Principals.Users;
using System;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;


namespace Torrinix.Principals.ServicePrincipals.Responses;

[XmlType("GetB2CUserProfileResponseMessage", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record GetB2CUserProfileResponseMessage : ResponseMessage<IUserProfile>, IGetB2CUserProfileResponseMessage, IEquatable<GetB2CUserProfileResponseMessage>
{
    protected override Type EqualityContract => typeof(GetB2CUserProfileResponseMessage);

    public GetB2CUserProfileResponseMessage(IRequestMessage request, IUserProfile result)
        : base(request, result)
    { }

    private GetB2CUserProfileResponseMessage(IRequestMessage request, RequestException error)
        : base(request, error)
    { }

    /// <summary>
    /// Failure responses can only be built through this factory, because the constructor taking a
    /// RequestException is private.
    /// </summary>
    public static GetB2CUserProfileResponseMessage ForException(RequestMessage request, RequestException e)
        => new(request, e);

    /// <summary>
    /// The profile is read from the "result" property before the base constructor runs on the same
    /// element, so the base only has to handle the fields common to all messages.
    /// </summary>
    internal GetB2CUserProfileResponseMessage(JsonElement json)
        : base(json.TryGetUserProfile("result"), json)
    { }

    internal GetB2CUserProfileResponseMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
        : base(xmlElement.TryGetUserProfileFromElement("result", "", nsmgr),
                xmlElement, defaultPrefix, nsmgr)
    { }

    public override void ToJson(Utf8JsonWriter writer)
    {
        base.ToJson(writer);
    }

    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // Attributes must be written before child elements, because an XmlWriter cannot add
        // attributes once element content has started.
        await writer.WriteStartElementAsync(null, "GetB2CUserProfileResponseMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    [JsonPropertyName("_t")]
    [XmlElement("_t")]
    public override string Type => "Principals/ServicePrincipals/Responses/GetB2CUserProfile";

    public override string ToString()
    {
        StringBuilder builder = new();
        builder.Append("GetB2CUserProfileResponseMessage");
        builder.Append(" { ");
        if (PrintMembers(builder))
        {
            builder.Append(' ');
        }
        builder.Append('}');
        return builder.ToString();
    }

    protected override bool PrintMembers(StringBuilder builder) => base.PrintMembers(builder);

    public override int GetHashCode() => base.GetHashCode();

    /// <summary>
    /// Reference-equal instances short-circuit. Otherwise equality is the base record's comparison
    /// alone, since this type declares no fields of its own.
    /// </summary>
    public bool Equals(GetB2CUserProfileResponseMessage other) 
        => ((object)this == other || base.Equals(other));

    private GetB2CUserProfileResponseMessage(GetB2CUserProfileResponseMessage original) : base(original) { }

}

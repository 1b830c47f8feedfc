/*
 * Response message carrying an optional IDeviceDetailsResponse result. It is built from an error,
 * a JSON object or an XML element, and serialized through the ResponseMessage base. Equality,
 * hashing and printing defer to the base record once this type is fixed as the equality contract.
 */
namespace Torrinix.Actors.Devices.Selmelix.Responses;

using Torrinix.Graph;
using Torrinix.Messaging;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;

[XmlType( Namespace = "urn:ieee:std:2030.5:ns",
          TypeName = nameof( DeviceDetailsResponseMessage ) )]
public sealed record DeviceDetailsResponseMessage : ResponseMessage<IDeviceDetailsResponse>,
    IDeviceDetailsResponseMessage,
    IEquatable<DeviceDetailsResponseMessage>
{
    /// <summary>
    /// Ties record equality to this exact type, so another response type with equal base state does
    /// not compare equal.
    /// </summary>
    protected override Type EqualityContract => typeof( DeviceDetailsResponseMessage );

    private DeviceDetailsResponseMessage(IRequestMessage request, RequestException error)
        : base( request, error )
    { }

    public static DeviceDetailsResponseMessage ForException(RequestMessage request, RequestException e)
        => new( request, e );

    /// <summary>
    /// Reads "result" through the Try helper, so a missing result gives a null payload rather than
    /// failing here; the whole object also goes to the base.
    /// </summary>
    internal DeviceDetailsResponseMessage(JsonElement json)
        : base( json.TryGetDeviceDetailsResponse( "result" ), json )
    { }

    /// <summary>
    /// The result child is looked up with prefix "", which is not null, so the serializer's "ns"
    /// default does not replace it.
    /// </summary>
    internal DeviceDetailsResponseMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
        : base( xmlElement.TryGetDeviceDetailsResponseFromElement( "result" , "", nsmgr ), xmlElement, defaultPrefix, nsmgr )
    { }

    public override void ToJson(Utf8JsonWriter writer)
        => base.ToJson( writer );

    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // Attributes must be written before child elements because XmlWriter accepts attributes
        // only ahead of element content.
        await writer.WriteStartElementAsync( default, nameof( DeviceDetailsResponseMessage ), "urn:ieee:std:2030.5:ns" ).ConfigureAwait( false );
        await this.WriteXmlAttributesAsync( writer ).ConfigureAwait( false );
        await this.WriteXmlElementsAsync( writer ).ConfigureAwait( false );
        await writer.WriteEndElementAsync().ConfigureAwait( false );
    }

    /// <summary>
    /// Type discriminator written as "_t" in both JSON and XML.
    /// </summary>
    [JsonPropertyName("_t")]
    [XmlElement("_t")]
    public override string Type => "Actors/Devices/Selmelix/Responses/DeviceDetails";

    public override string ToString()
    {
        var builder = new System.Text.StringBuilder();
        builder.Append( "DeviceDetailsResponseMessage" );
        builder.Append( " { " );
        // The space is added only when members were printed; with none the output is
        // "DeviceDetailsResponseMessage { }".
        if (this.PrintMembers( builder ))
        {
            builder.Append( ' ' );
        }

        builder.Append( '}' );
        return builder.ToString();
    }

    protected override bool PrintMembers(System.Text.StringBuilder builder)
    {
        return base.PrintMembers( builder );
    }

    public override int GetHashCode()
    {
        return base.GetHashCode();
    }

    /// <summary>
    /// A reference match short-circuits before the base comparison runs.
    /// </summary>
    public bool Equals(DeviceDetailsResponseMessage? other)
    {
        return ReferenceEquals( this, other ) || base.Equals( other );
    }
}

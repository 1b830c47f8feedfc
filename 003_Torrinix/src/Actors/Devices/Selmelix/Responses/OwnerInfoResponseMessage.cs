/*
 * Response message carrying an optional IOwnerInfoResponse result. It can be made from a request
 * and its error, from a JSON object or from an XML element, and is written back out by the
 * ResponseMessage base. Equality, hashing and printing delegate to the base once this type is
 * pinned as the equality contract.
 */
namespace Torrinix.Actors.Devices.Selmelix.Responses;

using Torrinix.Graph;
using Torrinix.Messaging;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;

[XmlType( Namespace = "urn:ieee:std:2030.5:ns",
          TypeName = nameof( OwnerInfoResponseMessage ) )]
public sealed record OwnerInfoResponseMessage : ResponseMessage<IOwnerInfoResponse>,
    IOwnerInfoResponseMessage,
    IEquatable<OwnerInfoResponseMessage>
{
    /// <summary>
    /// Pins record equality to this exact type, so other response types with the same base state
    /// compare unequal.
    /// </summary>
    protected override Type EqualityContract => typeof( OwnerInfoResponseMessage );

    private OwnerInfoResponseMessage(IRequestMessage request, RequestException error)
        : base( request, error )
    { }

    /// <summary>
    /// Takes the concrete RequestMessage and hands it to the private constructor, which accepts any
    /// IRequestMessage.
    /// </summary>
    public static OwnerInfoResponseMessage ForException(RequestMessage request, RequestException e)
        => new( request, e );

    /// <summary>
    /// The Try lookup of "result" leaves the payload null when the property is absent; the full
    /// object is passed to the base as well.
    /// </summary>
    internal OwnerInfoResponseMessage(JsonElement json)
        : base( json.TryGetOwnerInfoResponse( "result" ), json )
    { }

    /// <summary>
    /// Passes prefix "" for the result child; being non-null, it is not replaced by the
    /// serializer's "ns" default.
    /// </summary>
    internal OwnerInfoResponseMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
        : base( xmlElement.TryGetOwnerInfoResponseFromElement( "result" , "", nsmgr ), xmlElement, defaultPrefix, nsmgr )
    { }

    public override void ToJson(Utf8JsonWriter writer)
        => base.ToJson( writer );

    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // XmlWriter only accepts attributes before child content, so attributes are written first.
        await writer.WriteStartElementAsync( default, nameof( OwnerInfoResponseMessage ), "urn:ieee:std:2030.5:ns" ).ConfigureAwait( false );
        await this.WriteXmlAttributesAsync( writer ).ConfigureAwait( false );
        await this.WriteXmlElementsAsync( writer ).ConfigureAwait( false );
        await writer.WriteEndElementAsync().ConfigureAwait( false );
    }

    /// <summary>
    /// Discriminator emitted as "_t" in JSON and XML alike.
    /// </summary>
    [JsonPropertyName("_t")]
    [XmlElement("_t")]
    public override string Type => "Actors/Devices/Selmelix/Responses/OwnerInfo";

    public override string ToString()
    {
        var builder = new System.Text.StringBuilder();
        builder.Append( "OwnerInfoResponseMessage" );
        builder.Append( " { " );
        // Appends the space only if members were printed; otherwise the text is
        // "OwnerInfoResponseMessage { }".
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
    /// Identical references return true without calling the base comparison.
    /// </summary>
    public bool Equals(OwnerInfoResponseMessage? other)
    {
        return ReferenceEquals( this, other ) || base.Equals( other );
    }
}

/*
 * Represents a notification that a remove-support-company request was handled, carrying the typed
 * nested request alongside the response and target actor id. The public constructor takes the
 * request message and pulls its inner Request out for the generic base, so the base holds both.
 * The JSON and XML constructors instead read the nested request from the "request" child before
 * the base reads the rest. Serialization defers to the base: JSON adds nothing, and XML wraps the
 * base attributes and elements in a named element of the shared namespace. Equality, hashing and
 * printing add no members of their own.
 */
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

using System.Text.Json;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Text.Json;
using Torrinix.Messaging;

namespace Torrinix.Actors.Companies.Support.Requests;
// Notification that a remove-support-company request has been handled.
[XmlType( Namespace = "urn:ieee:std:2030.5:ns", TypeName = "RemoveSupportCompanyNotificationMessage" )]
public sealed record class RemoveSupportCompanyNotificationMessage : NotificationMessage<IRemoveSupportCompanyRequest>, IEquatable<RemoveSupportCompanyNotificationMessage>
{
    /// <inheritdoc/>
    protected override Type EqualityContract => typeof( RemoveSupportCompanyNotificationMessage );

    /// <inheritdoc />
    public RemoveSupportCompanyNotificationMessage( IRemoveSupportCompanyRequestMessage request, IResponseMessage response, Guid targetActorId )
        : base( request, request.Request, response, targetActorId )
     { }

    /// <summary>
    /// Reads the nested request from the "request" property first, since the base constructor takes
    /// it as an argument before it parses the remaining fields of the same element.
    /// </summary>
    internal RemoveSupportCompanyNotificationMessage( JsonElement json )
        : base( RemoveSupportCompanyRequestJsonSerializer.GetRemoveSupportCompanyRequest( json, "request" ), json )
    { }

    internal RemoveSupportCompanyNotificationMessage( XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr )
        : base( RemoveSupportCompanyRequestXmlSerializer.GetRemoveSupportCompanyRequestFromElement( xmlElement, "request", "", nsmgr ), xmlElement, defaultPrefix, nsmgr )
    { }

    /// <inheritdoc/>
    public override void ToJson( Utf8JsonWriter writer )
    {
        base.ToJson( writer );
    }
    /// <inheritdoc/>
    public override async ValueTask ToXmlAsync( XmlWriter writer )
    {
        // Attributes must be written before elements, since an XmlWriter cannot add attributes
        // once child content has started; the end element then closes the element opened here.
        await writer.WriteStartElementAsync( null, "RemoveSupportCompanyNotificationMessage", "urn:ieee:std:2030.5:ns" ).ConfigureAwait( false ); ;
        await WriteXmlAttributesAsync( writer ).ConfigureAwait( false );
        await WriteXmlElementsAsync( writer ).ConfigureAwait( false );
        await writer.WriteEndElementAsync().ConfigureAwait( false ); ;
    }

    /// <inheritdoc/>
    [XmlElement( "_rt" )]
    [System.Text.Json.Serialization.JsonPropertyName( "_rt" )]
    public override string RequestType
    {
        // This is the same string the matching request message returns as its Type, so a
        // notification can be tied to the kind of request it reports.
        get =>
            "Actors/Companies/Support/Requests/RemoveSupportCompany";
    }

    /// <inheritdoc/>
    public override string ToString()
    {
        var builder = new System.Text.StringBuilder();
        builder.Append( "RemoveSupportCompanyNotificationMessage" );
        builder.Append( " { " );
        if ( PrintMembers( builder ) )
        {
            builder.Append( ' ' );
        }
        builder.Append( '}' );
        return builder.ToString();
    }

    /// <inheritdoc/>
    protected override bool PrintMembers( System.Text.StringBuilder builder )
    {
        return base.PrintMembers( builder );
    }

    /// <inheritdoc/>
    public override int GetHashCode()
    {
        return base.GetHashCode();
    }

    /// <inheritdoc/>
    public bool Equals( RemoveSupportCompanyNotificationMessage? other )
    {
        return ReferenceEquals( this, other )
            || base.Equals( other );
    }
    /// <summary>
    /// Copy constructor used by record with-expressions; it defers entirely to the base copy.
    /// </summary>
    RemoveSupportCompanyNotificationMessage( RemoveSupportCompanyNotificationMessage original )
        : base( original )
    { }
}

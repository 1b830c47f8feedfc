/*
 * Wraps the outcome of a CleanGrainResources request in a notification record that adds no fields
 * of its own to NotificationMessage. It is built either from the request, a response and a target
 * actor id, or read back from JSON or XML through the companion serializer extension methods.
 * ToJson and ToXmlAsync write it out by handing the content to the base class. Equality, hashing
 * and printing all defer to the base, so two notifications compare by their inherited values only.
 */
using System;
using System.Text;
using System.Threading.Tasks;
using System.Text.Json;
using System.Text.Json.Serialization;
using Torrinix.Messaging;

using System.Xml.Serialization;
using Torrinix.Graph;
using System.Xml;

namespace Torrinix.Actors.Requests;

/// <summary>
///   Communicates the result of a CleanGrainResources request.
/// </summary>
[XmlType( "CleanGrainResourcesNotificationMessage", Namespace = "urn:ieee:std:2030.5:ns" )]
public sealed record CleanGrainResourcesNotificationMessage : NotificationMessage,
                                                              IEquatable<CleanGrainResourcesNotificationMessage>
                                                              
{
    /// <summary>
    /// Record equality checks this contract, so an instance of another record type with the same
    /// base values does not compare equal to this one.
    /// </summary>
    protected override Type EqualityContract => typeof(CleanGrainResourcesNotificationMessage);

    public CleanGrainResourcesNotificationMessage( ICleanGrainResourcesRequestMessage request,
                                                   IResponseMessage response,
                                                   Guid targetActorId )
        : base( request, response, targetActorId )
    {
    }

    internal CleanGrainResourcesNotificationMessage( JsonElement json )
        : base( json )
    {
    }

    internal CleanGrainResourcesNotificationMessage( XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr )
        : base( xmlElement, defaultPrefix, nsmgr )
    {
    }

    public override void ToJson( Utf8JsonWriter writer )
    {
        base.ToJson( writer );
    }

    public override async ValueTask ToXmlAsync( System.Xml.XmlWriter writer )
    {
        await writer.WriteStartElementAsync( null, "CleanGrainResourcesNotificationMessage", "urn:ieee:std:2030.5:ns" ).ConfigureAwait(false);

        // Attributes must go before child elements, because XmlWriter accepts no attributes once
        // element content has started.
        await WriteXmlAttributesAsync( writer ).ConfigureAwait( false );
        
        await WriteXmlElementsAsync( writer ).ConfigureAwait( false );
        
        await writer.WriteEndElementAsync().ConfigureAwait( false );

    }


    [JsonPropertyName( "_rt" )]
    [XmlElement( "_rt" )]
    public override string RequestType => "Actors/Requests/CleanGrainResources";

    public override string ToString()
    {
        // Gives "CleanGrainResourcesNotificationMessage { ... }" with the base members in between,
        // or "CleanGrainResourcesNotificationMessage { }" when PrintMembers prints nothing and
        // returns false.
        var sb = new StringBuilder();
        sb.Append( "CleanGrainResourcesNotificationMessage" );
        sb.Append( " { " );
        if ( PrintMembers( sb ) )
            sb.Append( ' ' );

        sb.Append( '}' );
        return sb.ToString();
    }

    protected override bool PrintMembers( StringBuilder builder )
    {
        return base.PrintMembers( builder );
    }

    public override int GetHashCode()
    {
        return base.GetHashCode();
    }

    public bool Equals( CleanGrainResourcesNotificationMessage? other )
    {
        return ReferenceEquals( this, other ) || base.Equals( other );
    }

    /// <summary>
    /// Copy constructor used by with-expressions; the base constructor copies all of the inherited
    /// state.
    /// </summary>
    private CleanGrainResourcesNotificationMessage( CleanGrainResourcesNotificationMessage original )
        : base( original )
    {
    }
}

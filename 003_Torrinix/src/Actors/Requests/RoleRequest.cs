/*
 * Holds a request for a principal's role as an immutable record of a principal id and a role
 * qualifier, which can be read from and written to JSON and XML. The internal constructors read
 * the fields "principalId" and "role" from a JsonElement or an XmlElement, and the writers emit
 * those same names. ToXmlAsync wraps the content in its own RoleRequest element, while ToJson
 * writes bare properties into an object the caller provides.
 */
using System.Text;
using System.Text.Json;
using System.Runtime.CompilerServices;
using Torrinix.Actors.Authorization;
using Torrinix.Graph;
using Torrinix.Text.Json;

using System.Xml.Serialization;
using System.Xml;

namespace Torrinix.Actors.Requests;

/// <summary>
///   Asks for the role of the specified principal.
/// </summary>
[XmlType( "RoleRequest", Namespace = "urn:ieee:std:2030.5:ns" )]
public sealed record RoleRequest : IRoleRequest,
                                   IGraphSerializable,
                                   IXmlSerialize,
                                   IJsonSerialize
                                   
{
    internal RoleRequest( JsonElement json )
    {
        PrincipalId = json.GetGuid( "principalId" );
        Role = json.GetRoleQualifier( "role" );
    }

    internal RoleRequest( XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr )
    {
        PrincipalId = xmlElement.GetGuidFromElement( "principalId", defaultPrefix, nsmgr );
        // The role is read with defaultPrefix, so it resolves
        // the same way as principalId.
        Role = xmlElement.GetRoleQualifierFromElement( "role", defaultPrefix, nsmgr );
    }

    public RoleRequest( Guid principalId, RoleQualifier role )
    {
        PrincipalId = principalId;
        Role = role;
    }


    /// <summary>
    /// Writes only the two properties and no object start or end, so the caller must already have
    /// opened a JSON object on the writer.
    /// </summary>
    public void ToJson( Utf8JsonWriter writer )
    {
        writer.WriteGuid( "principalId", PrincipalId );
        writer.WriteEnum( "role", Role );
    }

    public async ValueTask ToXmlAsync( System.Xml.XmlWriter writer )
    {
        // Content goes inside a RoleRequest element in the urn:ieee:std:2030.5:ns namespace.
        // Attributes are written first because XmlWriter rejects them after child content.
        await writer.WriteStartElementAsync( null, "RoleRequest", "urn:ieee:std:2030.5:ns" ).ConfigureAwait(false);

        await WriteXmlAttributesAsync( writer ).ConfigureAwait( false );
        
        await WriteXmlElementsAsync( writer ).ConfigureAwait( false );
        
        await writer.WriteEndElementAsync().ConfigureAwait( false );

    }

    public ValueTask WriteXmlAttributesAsync( XmlWriter writer )
    {
        // RoleRequest has no XML attributes, so this returns an already completed ValueTask.
        return default;
    }

    public async ValueTask WriteXmlElementsAsync( XmlWriter writer )
    {
        await writer.WriteGuidToElementAsync( "principalId", null, null, PrincipalId ).ConfigureAwait( false );
        await writer.WriteEnumToElementAsync( "role", null, null, Role ).ConfigureAwait( false );
    }

    [System.Text.Json.Serialization.JsonPropertyName( "principalId" )]
    [XmlElement( "principalId" )]
    public Guid PrincipalId
    {
        [MethodImpl( MethodImplOptions.AggressiveInlining )]
        get;

        // With init, values can be set only by constructors, object initializers and
        // with-expressions, so the record stays immutable once created.
        [MethodImpl( MethodImplOptions.AggressiveInlining )]
        init;
    }

    [System.Text.Json.Serialization.JsonPropertyName( "role" )]
    [XmlElement( "role" )]
    public RoleQualifier Role
    {
        [MethodImpl( MethodImplOptions.AggressiveInlining )]
        get;

        [MethodImpl( MethodImplOptions.AggressiveInlining )]
        init;
    }

    public override string ToString()
    {
        var sb = new StringBuilder();
        sb.Append( "RoleRequest" );
        sb.Append( " { " );
        if ( PrintMembers( sb ) )
            sb.Append( ' ' );

        sb.Append( '}' );
        return sb.ToString();
    }

    private bool PrintMembers( StringBuilder builder )
    {
        // Throws InsufficientExecutionStackException instead of overflowing the stack if printing
        // recurses deeply.
        RuntimeHelpers.EnsureSufficientExecutionStack();

        // Produces "RoleRequest { PrincipalId = <guid>, Role = <role> }". Returning true makes
        // ToString add the space before the closing brace.
        builder.Append( "PrincipalId = " );
        builder.Append( PrincipalId );

        builder.Append( ", Role = " );
        builder.Append( Role );

        return true;
    }
}

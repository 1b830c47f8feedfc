using System;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Graph.Edges;

namespace Torrinix.Actors.Applications.Edges;

/// <summary> Describes an Application which holds the valid user role on the platform (AS-IS). </summary>
[XmlType("ValidUser", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record ValidUser : ApplicationRole, IValidUser
{
    /// <inheritdoc />
    protected override Type EqualityContract => typeof( ValidUser );

    /// <summary> Constructor for serialization. </summary>
    /// <param name="appRoleAssignmentId"> The SCIM Application (AppRole) Identifier. </param>
    /// <param name="id"> The Resource Identifier of the related Actor in this Relationship. </param>
    /// <param name="relatedPartitionKey"> The Partition Key of the related Actor in this Relationship. </param>
    /// <param name="sinkId"> The Resource Identifier of the related Actor in this Relationship. </param>
    /// <param name="vertexId"> The Graph defined Global Unique Identifier. </param>
    public ValidUser( string appRoleAssignmentId, Guid id, string relatedPartitionKey, Guid sinkId, Guid vertexId )
        : base( appRoleAssignmentId, id, relatedPartitionKey, sinkId, vertexId )
    { }

    /// <summary> JSON initializing constructor for message deserialization. </summary>
    /// <param name="json"> The message which initializes the Resource state. </param>
    /// <exception cref="JsonException"> Thrown when a parsed JSON value fails validation or the JSON data is invalid. </exception>
    internal ValidUser( JsonElement json )
        : base( json )
    { }

    /// <summary> XML initializing constructor for message deserialization. </summary>
    /// <param name="xmlElement"> The message which initializes the Resource state. </param>
    /// <param name="defaultPrefix"> Provides the default XmlNamespace prefix to use when encoding/decoding xml. </param>
    /// <param name="nsmgr">
    /// Provides the default XmlNamespaceManager to use when encoding/decoding xml using the
    /// <paramref name="defaultPrefix"/>.
    /// </param>
    /// <exception cref="XmlException"> Thrown when the Xml Element data is invalid. </exception>
    internal ValidUser( XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr )
        : base( xmlElement, defaultPrefix, nsmgr )
    { }

    /// <inheritdoc />
    public override void ToJson( Utf8JsonWriter writer )
    {
        // No state is added here, so the JSON form is exactly what the base record writes; the "r"
        // relationship value is the only thing telling a ValidUser apart from another role.
        base.ToJson( writer );
    }

    /// <inheritdoc />
    public override async ValueTask ToXmlAsync( XmlWriter writer )
    {
        // A null prefix lets the writer reuse a prefix already bound to the IEEE 2030.5 namespace.
        await writer.WriteStartElementAsync( null, "ValidUser", "urn:ieee:std:2030.5:ns" ).ConfigureAwait( false );

        // Attributes must precede child elements; an XmlWriter rejects attributes once element
        // content has begun.
        await WriteXmlAttributesAsync( writer ).ConfigureAwait( false );
        await WriteXmlElementsAsync( writer ).ConfigureAwait( false );

        await writer.WriteEndElementAsync().ConfigureAwait( false );
    }

    /// <inheritdoc cref="ServicePrincipal.Relationship" />
    [JsonPropertyName( "r" )]
    [XmlElement( "r" )]
    public override string Relationship => "Actors/Applications/ValidUser";

    /// <inheritdoc />
    public override string ToString()
    {
        var builder = new StringBuilder();

        builder.Append( "ValidUser" );
        builder.Append( " { " );

        // The space appears only when members were printed, so output is "ValidUser { ... }" or
        // "ValidUser { }".
        if( PrintMembers( builder ) ) builder.Append( ' ' );

        builder.Append( '}' );

        return builder.ToString();
    }

    /// <inheritdoc />
    protected override bool PrintMembers( StringBuilder builder )
    {
        return base.PrintMembers( builder );
    }

    /// <inheritdoc />
    public override int GetHashCode()
    {
        // Matches equality, which compares only base state.
        return base.GetHashCode();
    }

    /// <inheritdoc />
    public bool Equals( ValidUser? other )
    {
        // The base comparison includes EqualityContract, so a ValidUser never equals an
        // Administrator carrying the same identifiers.
        return ReferenceEquals( this, other ) || base.Equals( other );
    }
}

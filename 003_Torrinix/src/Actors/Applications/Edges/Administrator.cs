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

/// <summary> Describes an Application which has sufficient access to the platform (AS-IS) to perform certain
/// admin functions in service of the platform. </summary>
[XmlType("Administrator", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record Administrator : ApplicationRole, IAdministrator
{
    /// <inheritdoc />
    protected override Type EqualityContract => typeof( Administrator );

    /// <summary> Constructor for serialization. </summary>
    /// <param name="appRoleAssignmentId"> The SCIM Application (AppRole) Identifier. </param>
    /// <param name="id"> The Resource Identifier of the related Actor in this Relationship. </param>
    /// <param name="relatedPartitionKey"> The Partition Key of the related Actor in this Relationship. </param>
    /// <param name="sinkId"> The Resource Identifier of the related Actor in this Relationship. </param>
    /// <param name="vertexId"> The Graph defined Global Unique Identifier. </param>
    public Administrator( string appRoleAssignmentId, Guid id, string relatedPartitionKey, Guid sinkId, Guid vertexId )
        : base( appRoleAssignmentId, id, relatedPartitionKey, sinkId, vertexId )
    { }

    /// <summary> JSON initializing constructor for message deserialization. </summary>
    /// <param name="json"> The message which initializes the Resource state. </param>
    /// <exception cref="JsonException"> Thrown when a parsed JSON value fails validation or the JSON data is invalid. </exception>
    internal Administrator( JsonElement json )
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
    internal Administrator( XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr )
        : base( xmlElement, defaultPrefix, nsmgr )
    { }

    /// <inheritdoc />
    public override void ToJson( Utf8JsonWriter writer )
    {
        // No state is added here, so the JSON form is exactly what the base record writes; the "r"
        // relationship value is the only thing telling an Administrator apart from another role.
        base.ToJson( writer );
    }

    /// <inheritdoc />
    public override async ValueTask ToXmlAsync( XmlWriter writer )
    {
        // A null prefix lets the writer pick or reuse a prefix already bound to the IEEE 2030.5
        // namespace, so nested output does not redeclare it.
        await writer.WriteStartElementAsync( null, "Administrator", "urn:ieee:std:2030.5:ns" ).ConfigureAwait( false );

        // Attributes must be written before any child element, since an XmlWriter cannot add
        // attributes to an element once content has started.
        await WriteXmlAttributesAsync( writer ).ConfigureAwait( false );
        await WriteXmlElementsAsync( writer ).ConfigureAwait( false );

        await writer.WriteEndElementAsync().ConfigureAwait( false );
    }

    /// <inheritdoc cref="ServicePrincipal.Relationship" />
    [JsonPropertyName( "r" )]
    [XmlElement( "r" )]
    public override string Relationship => "Actors/Applications/Administrator";

    /// <inheritdoc />
    public override string ToString()
    {
        var builder = new StringBuilder();

        builder.Append( "Administrator" );
        builder.Append( " { " );

        // The space is added only when members were printed, giving "Administrator { ... }" or,
        // with none, "Administrator { }".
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
        // Hashing only the base state is consistent with equality, which adds no fields of its
        // own.
        return base.GetHashCode();
    }

    /// <inheritdoc />
    public bool Equals( Administrator? other )
    {
        // The reference check short-circuits self-comparison; otherwise equality rests on the base
        // record, whose EqualityContract comparison keeps an Administrator from equalling a
        // ValidUser with the same fields.
        return ReferenceEquals( this, other ) || base.Equals( other );
    }
}

using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Graph.Edges;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Applications.Edges;

/// <summary> Represents a reference to an Application SPN (whether for data or platform plane) in the
/// platform (AS-IS).  This Graph edge must be presented for all APIs who have PUT or POST endpoints to
/// establish the current party interacting with any operable Actor types within this repository. </summary>
[XmlType("ServicePrincipal", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record ServicePrincipal : EdgeOut, IServicePrincipal
{
    /// <inheritdoc />
    protected override Type EqualityContract => typeof( ServicePrincipal );

    /// <summary> Constructor for serialization. </summary>
    /// <param name="id"> The Resource Identifier of the related Actor in this Relationship. </param>
    /// <param name="relatedPartitionKey"> The Partition Key of the related Actor in this Relationship. </param>
    /// <param name="sinkId"> The Resource Identifier of the related Actor in this Relationship. </param>
    /// <param name="tenantId"> The Azure Entra Tenant Identifier of the Application Service Principal. </param>
    /// <param name="vertexId"> The Graph defined Global Unique Identifier. </param>
    public ServicePrincipal( Guid id, string relatedPartitionKey, Guid sinkId, Guid tenantId, Guid vertexId )
        : base( id, relatedPartitionKey, sinkId, vertexId )
    {
        // TenantId is the only state beyond the base edge, and it takes part in equality, hashing,
        // printing and both wire formats.
        TenantId = tenantId;
    }

    /// <summary> JSON initializing constructor for message deserialization. </summary>
    /// <param name="json"> The message which initializes the Resource state. </param>
    /// <exception cref="JsonException"> Thrown when a parsed JSON value fails validation or the JSON data is invalid. </exception>
    internal ServicePrincipal( JsonElement json )
        : base( json )
    {
        // The JSON form must carry "tid"; reading it here makes a message without it fail
        // deserialization.
        TenantId = json.GetGuid( "tid" );
    }

    /// <summary> XML initializing constructor for message deserialization. </summary>
    /// <param name="xmlElement"> The message which initializes the Resource state. </param>
    /// <param name="defaultPrefix"> Provides the default XmlNamespace prefix to use when encoding/decoding xml. </param>
    /// <param name="nsmgr">
    /// Provides the default XmlNamespaceManager to use when encoding/decoding xml using the
    /// <paramref name="defaultPrefix"/>.
    /// </param>
    /// <exception cref="XmlException"> Thrown when the Xml Element data is invalid. </exception>
    internal ServicePrincipal( XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr )
        : base( xmlElement, defaultPrefix, nsmgr )
    {
        // Uses the same prefix and manager as the base so "tid" is looked up in the caller's
        // namespace binding.
        TenantId = xmlElement.GetGuidFromElement( "tid", defaultPrefix, nsmgr );
    }

    /// <inheritdoc />
    public override void ToJson( Utf8JsonWriter writer )
    {
        base.ToJson( writer );
        // Written after the base members so "tid" follows the inherited properties in the same
        // JSON object.
        writer.WriteGuid( "tid", TenantId );
    }

    /// <inheritdoc />
    public override async ValueTask ToXmlAsync( XmlWriter writer )
    {
        await writer.WriteStartElementAsync( null, "ServicePrincipal", "urn:ieee:std:2030.5:ns" ).ConfigureAwait( false );

        await WriteXmlAttributesAsync( writer ).ConfigureAwait( false );
        // This call dispatches to the override below, which is how "tid" ends up inside the
        // element.
        await WriteXmlElementsAsync( writer ).ConfigureAwait( false );

        await writer.WriteEndElementAsync().ConfigureAwait( false );
    }

    /// <inheritdoc />
    public override async ValueTask WriteXmlElementsAsync( XmlWriter writer )
    {
        await base.WriteXmlElementsAsync( writer ).ConfigureAwait( false );
        // Must come after the base elements; readers that expect the inherited children first
        // would otherwise see them out of order.
        await writer.WriteGuidToElementAsync( "tid", null, null, TenantId ).ConfigureAwait( false );
    }

    /// <inheritdoc cref="ServicePrincipal.Relationship" />
    [JsonPropertyName( "r" )]
    [XmlElement( "r" )]
    public override string Relationship => "Actors/Applications/ServicePrincipal";

    /// <summary> The Azure Entra Tenant Identifier for the associated Application Service Principal. </summary>
    [JsonPropertyName( "tid" )]
    [XmlElement( "tid" )]
    public Guid TenantId { get; init; }

    /// <inheritdoc />
    public override string ToString()
    {
        var builder = new StringBuilder();

        builder.Append( "ServicePrincipal" );
        builder.Append( " { " );

        if( PrintMembers( builder ) ) builder.Append( ' ' );

        builder.Append( '}' );

        return builder.ToString();
    }

    /// <inheritdoc />
    protected override bool PrintMembers( StringBuilder builder )
    {
        // The separator is added only when the base printed something, so output never begins with
        // a stray comma.
        if( base.PrintMembers( builder ) ) builder.Append( ", " );

        builder.Append( nameof(TenantId) );
        builder.Append( " = " );
        builder.Append( this.TenantId.ToString() );

        return true;
    }

    /// <inheritdoc />
    public override int GetHashCode()
    {
        // Combines base hash and tenant with the usual multiplier; unchecked overflow wraps, which
        // is acceptable for hashing.
        return base.GetHashCode() * -1521134295 + EqualityComparer<Guid>.Default.GetHashCode( this.TenantId );
    }

    /// <inheritdoc />
    public bool Equals( ServicePrincipal? other )
    {
        // Two principals for the same edge in different tenants are unequal.
        return ReferenceEquals( this, other ) || base.Equals( other ) && EqualityComparer<Guid>.Default.Equals( this.TenantId, other.TenantId );
    }
}

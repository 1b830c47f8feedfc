using Torrinix.Actors.Configuration;
using Torrinix.Graph.Vertices;
using Torrinix.Text.Json;
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;


namespace Torrinix.Actors.Devices.EnergyStorageSystem;

/// <summary>
/// IEEE 2030.5 ECS function is an ESI extension. Can be used to control and review settings associated with a battery energy storage system (BESS).
/// </summary>
[XmlTypeAttribute(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "EnergyStorageSystem")]
public sealed record EnergyStorageSystem
: EdgeDevice,
    IEnergyStorageSystem
{
    /// <summary>
    /// IEEE 2030.5 ECS function is an ESI extension. Can be used to control and review settings associated with a battery energy storage system (BESS).
    /// </summary>
    public EnergyStorageSystem( Guid id, string name, Guid ownerId, IComponentConfiguration? configuration = default, string? description = default, IEnumerable<string>? hashTags = default, bool? isRemoved = default, DateTimeOffset? removedDate = default, IRoleScopes? roleScopes = default ) : base( id, name, ownerId, description, hashTags, isRemoved, removedDate, roleScopes )
    {
        // Configuration is optional. A null value is stored as is and is later passed to
        // SafeWriteObject on output.
        this.Configuration = configuration;
    }


    /// <summary>
    /// The base constructor reads the shared EdgeDevice fields first. Only "configuration" is read
    /// here, and it is absent-tolerant through TryGet.
    /// </summary>
    internal EnergyStorageSystem( JsonElement json ) : base( json )
    {
        this.Configuration = json.TryGetComponentConfiguration( "configuration" );

    }


    internal EnergyStorageSystem( XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr ) : base( xmlElement, defaultPrefix, nsmgr )
    {
        // An empty prefix is passed here, not defaultPrefix. The configuration element is resolved
        // only through nsmgr, so changing this changes which elements match.
        this.Configuration = xmlElement.TryGetComponentConfigurationFromElement( "configuration", "", nsmgr );
    }

    public override void ToJson( Utf8JsonWriter writer )
    {
        // Base fields are written before "configuration". This keeps the property order that the
        // JSON reader sees.
        base.ToJson( writer );
        writer.SafeWriteObject( "configuration", this.Configuration );
    }

    public override async ValueTask ToXmlAsync( XmlWriter writer )
    {
        // A null prefix lets the writer choose a prefix for the IEEE 2030.5 namespace. The
        // namespace URI must match the XmlType attribute on the record.
        await writer.WriteStartElementAsync( null, "EnergyStorageSystem", @"urn:ieee:std:2030.5:ns" ).ConfigureAwait( false );
        // Attributes must be written before any child element. XmlWriter rejects attributes once
        // element content has started.
        await this.WriteXmlAttributesAsync( writer ).ConfigureAwait( false );
        await this.WriteXmlElementsAsync( writer ).ConfigureAwait( false );
        await writer.WriteEndElementAsync().ConfigureAwait( false );
    }

    public override async ValueTask WriteXmlElementsAsync( System.Xml.XmlWriter writer )
    {
        await base.WriteXmlElementsAsync( writer ).ConfigureAwait( false );
        // The null prefix and namespace arguments make "configuration" follow the writer's current
        // scope. Here that scope is the 2030.5 namespace opened above.
        await writer.SafeWriteObjectToElementAsync( "configuration", null, null, this.Configuration ).ConfigureAwait( false );
    }

    /// <summary>
    /// Idenfifies the contents of the payload.
    /// </summary>
    [JsonPropertyName( "pk" )]
    [XmlElement( "pk" )]
    public override string Type => "Actors/Devices/EnergyStorageSystem/EnergyStorageSystem";

    /// <summary>
    /// Configuration is init-only. It can be set only by the constructors or by object or
    /// with-initializers.
    /// </summary>
    [JsonPropertyName( "configuration" )]
    [XmlElement( "configuration" )]
    public IComponentConfiguration? Configuration { get; init; }
}

using Torrinix.Actors.Configuration;
using Torrinix.Graph.Vertices;
using Torrinix.Text.Json;
using System;
using System.Net.Http;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;


namespace Torrinix.Actors.Devices.EnergyStorageSystem;

/// <summary>
/// Can be used to control and review settings associated with a battery energy storage system (BESS).
/// </summary>
public sealed record EnergyStorageSystemController
: EdgeDeviceController,
    IEnergyStorageSystem
{
    /// <summary>
    /// Controllers are built only from JSON. There is no XML constructor or ToXmlAsync override
    /// here, so XML output uses the base implementation.
    /// </summary>
    internal EnergyStorageSystemController( JsonElement json ) : base( json )
    {
        this.Configuration = json.TryGetComponentConfiguration( "configuration" );

    }


    /// <summary>
    /// This mirrors EnergyStorageSystem.ToJson, and both write the same "configuration" key. Keep
    /// the two in step.
    /// </summary>
    public override void ToJson( Utf8JsonWriter writer )
    {
        base.ToJson( writer );
        writer.SafeWriteObject( "configuration", this.Configuration );
    }

    /// <summary>
    /// Idenfifies the contents of the payload.
    /// </summary>
    [JsonPropertyName( "pk" )]
    [XmlElement( "pk" )]
    public override string Type => "Actors/Devices/EnergyStorageSystem/EnergyStorageSystem";

    [JsonPropertyName( "configuration" )]
    [XmlElement( "configuration" )]
    public IComponentConfiguration? Configuration { get; init; }
}

/*
 * Holds one current, power and voltage reading as an immutable record and converts it to and from
 * JSON and XML. The JSON and XML constructors read all three numbers, and the writers emit them
 * under the same lower-case names current, power and voltage that the constructors look up.
 */
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Graph;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Components;

[XmlType( Namespace = "urn:ieee:std:2030.5:ns", TypeName = "HomeLoadMonitor" )]
public sealed record HomeLoadMonitor : IHomeLoadMonitor, IJsonSerialize, IXmlSerialize
{
    [JsonPropertyName( "current" )]
    [XmlElement( "current" )]
    public double Current { get; init; }

    [JsonPropertyName( "power" )]
    [XmlElement( "power" )]
    public double Power { get; init; }

    [JsonPropertyName( "voltage" )]
    [XmlElement( "voltage" )]
    public double Voltage { get; init; }

    public HomeLoadMonitor( double current, double power, double voltage )
    {
        this.Current = current;
        this.Power = power;
        this.Voltage = voltage;
    }

    /// <summary>
    /// Reads each number with GetDouble, not the TryGetDouble that Temperature uses for its
    /// optional values, so all three are treated as required.
    /// </summary>
    internal HomeLoadMonitor( JsonElement json )
    {
        this.Current = json.GetDouble( "current" );
        this.Power = json.GetDouble( "power" );
        this.Voltage = json.GetDouble( "voltage" );
    }

    /// <summary>
    /// Prefix and manager arrive already resolved from HomeLoadMonitorXmlSerializer, which supplies
    /// "ns" and a default manager when its caller passes none.
    /// </summary>
    internal HomeLoadMonitor( XmlElement xmlElement,
        string defaultPrefix,
        XmlNamespaceManager nsmgr )
    {
        this.Current = xmlElement.GetDoubleFromElement( "current", defaultPrefix, nsmgr );
        this.Power = xmlElement.GetDoubleFromElement( "power", defaultPrefix, nsmgr );
        this.Voltage = xmlElement.GetDoubleFromElement( "voltage", defaultPrefix, nsmgr );
    }

    /// <summary>
    /// Writes the three properties only, with no WriteStartObject or WriteEndObject, so the caller
    /// must already have opened the enclosing JSON object.
    /// </summary>
    public void ToJson( Utf8JsonWriter writer )
    {
        writer.WriteDouble( "current", this.Current );
        writer.WriteDouble( "power", this.Power );
        writer.WriteDouble( "voltage", this.Voltage );
    }

    public async ValueTask ToXmlAsync( XmlWriter writer )
    {
        await writer.WriteStartElementAsync( null, "HomeLoadMonitor", "urn:ieee:std:2030.5:ns" ).ConfigureAwait( false );
        // Attributes go before child elements because XmlWriter cannot add attributes to an
        // element once content has been written into it.
        await this.WriteXmlAttributesAsync( writer ).ConfigureAwait( false );
        await this.WriteXmlElementsAsync( writer ).ConfigureAwait( false );
        await writer.WriteEndElementAsync().ConfigureAwait( false );
    }

    public ValueTask WriteXmlAttributesAsync( XmlWriter writer ) { return ValueTask.CompletedTask; }

    public async ValueTask WriteXmlElementsAsync( XmlWriter writer )
    {
        await writer.WriteDoubleToElementAsync( "current", null, null, this.Current ).ConfigureAwait( false );
        await writer.WriteDoubleToElementAsync( "power", null, null, this.Power ).ConfigureAwait( false );
        await writer.WriteDoubleToElementAsync( "voltage", null, null, this.Voltage ).ConfigureAwait( false );
    }
}

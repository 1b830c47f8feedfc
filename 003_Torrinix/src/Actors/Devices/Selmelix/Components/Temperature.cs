/*
 * Holds a temperature record with a required string id and three optional numbers, in, out and
 * temp, and converts it to and from JSON and XML. The constructors read id with a required lookup
 * and the three numbers with Try lookups. The writers pair with that by using Safe variants that
 * accept the nullable values.
 */
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Graph;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Components;

[XmlType( Namespace = "urn:ieee:std:2030.5:ns", TypeName = "Temperature" )]
public sealed record Temperature : ITemperature, IJsonSerialize, IXmlSerialize
{
    [JsonPropertyName( "id" )]
    [XmlElement( "id" )]
    public string Id { get; init; }

    [JsonPropertyName( "in" )]
    [XmlElement( "in" )]
    public double? In { get; init; }

    [JsonPropertyName( "out" )]
    [XmlElement( "out" )]
    public double? Out { get; init; }

    [JsonPropertyName( "temp" )]
    [XmlElement( "temp" )]
    public double? Temp { get; init; }

    /// <summary>
    /// "in" and "out" are C# keywords, hence the @ prefixes; all three numbers default to null, so
    /// new Temperature("t1") has In, Out and Temp all null.
    /// </summary>
    public Temperature( string id, double? @in = null, double? @out = null, double? temp = null )
    {
        this.Id = id;
        this.In = @in;
        this.Out = @out;
        this.Temp = temp;
    }

    /// <summary>
    /// GetString treats id as required, while the numbers use TryGetDouble, whose nullable results
    /// go straight into the double? properties.
    /// </summary>
    internal Temperature( JsonElement json )
    {
        this.Id = json.GetString( "id" );
        this.In = json.TryGetDouble( "in" );
        this.Out = json.TryGetDouble( "out" );
        this.Temp = json.TryGetDouble( "temp" );
    }

    internal Temperature( XmlElement xmlElement,
        string defaultPrefix,
        XmlNamespaceManager nsmgr )
    {
        this.Id = xmlElement.GetStringFromElement( "id", defaultPrefix, nsmgr );
        this.In = xmlElement.TryGetDoubleFromElement( "in", defaultPrefix, nsmgr );
        this.Out = xmlElement.TryGetDoubleFromElement( "out", defaultPrefix, nsmgr );
        this.Temp = xmlElement.TryGetDoubleFromElement( "temp", defaultPrefix, nsmgr );
    }

    public void ToJson( Utf8JsonWriter writer )
    {
        writer.WriteString( "id", this.Id );
        // SafeWriteDouble takes a double?, so a null reading is handed over as it is rather than
        // being forced to a number first.
        writer.SafeWriteDouble( "in", this.In );
        writer.SafeWriteDouble( "out", this.Out );
        writer.SafeWriteDouble( "temp", this.Temp );
    }

    public async ValueTask ToXmlAsync( XmlWriter writer )
    {
        await writer.WriteStartElementAsync( null, "Temperature", "urn:ieee:std:2030.5:ns" ).ConfigureAwait( false );
        // Attributes are written first, as in HomeLoadMonitor; there are none, but keeping the
        // step preserves the fixed order of start, attributes, elements, end.
        await this.WriteXmlAttributesAsync( writer ).ConfigureAwait( false );
        await this.WriteXmlElementsAsync( writer ).ConfigureAwait( false );
        await writer.WriteEndElementAsync().ConfigureAwait( false );
    }

    public ValueTask WriteXmlAttributesAsync( XmlWriter writer ) { return ValueTask.CompletedTask; }

    public async ValueTask WriteXmlElementsAsync( XmlWriter writer )
    {
        await writer.WriteStringToElementAsync( "id", null, null, this.Id ).ConfigureAwait( false );
        await writer.SafeWriteDoubleToElementAsync( "in", null, null, this.In ).ConfigureAwait( false );
        await writer.SafeWriteDoubleToElementAsync( "out", null, null, this.Out ).ConfigureAwait( false );
        await writer.SafeWriteDoubleToElementAsync( "temp", null, null, this.Temp ).ConfigureAwait( false );
    }
}

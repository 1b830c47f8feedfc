/*
 * Holds one weather forecast sample as an immutable record and converts it to and from JSON and
 * XML. The sample has six required values (ambient temperature, a date stored as a long, diffuse,
 * direct and global irradiance, and wind speed) and four optional nullable ones. Three
 * constructors fill the same ten init-only properties: one from plain arguments, one from a
 * JsonElement, and one from an XmlElement with a prefix and namespace manager. ToJson writes the
 * ten values as named properties, and ToXmlAsync wraps WriteXmlAttributesAsync and
 * WriteXmlElementsAsync in a WeatherForecastPoint element. The nullable values go through TryGet
 * and SafeWrite helpers, the required ones through Get and Write helpers.
 */
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;

using Torrinix.Graph;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Weather;

/// <summary>
/// The type name and namespace here match the literals ToXmlAsync passes to WriteStartElementAsync,
/// so a change to one must be copied to the other.
/// </summary>
[XmlType(TypeName = "WeatherForecastPoint", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record WeatherForecastPoint
    :
    IWeatherForecastPoint,
    IGraphSerializable
{
    /// <summary>
    /// Explicit backing fields for the init accessors below; the record's generated equality
    /// compares these fields, so two points built from the same ten values are equal.
    /// </summary>
    private readonly double ambientTemperature;
    private readonly double? atmosphericPressure;
    private readonly double? cloudCoverIndex;
    private readonly long date;
    private readonly double? dewPoint;
    private readonly double diffuseIrradiance;
    private readonly double directIrradiance;
    private readonly double globalIrradiance;
    private readonly double? relativeHumidity;
    private readonly double windSpeed;

    /// <summary>
    /// The six required values come first and the four nullable ones last, each defaulting to null,
    /// so callers can leave out any trailing optional reading.
    /// </summary>
    public WeatherForecastPoint(
        double ambientTemperature,
        long date,
        double diffuseIrradiance,
        double directIrradiance,
        double globalIrradiance,
        double windSpeed,
        double? atmosphericPressure = null,
        double? cloudCoverIndex = null,
        double? dewPoint = null,
        double? relativeHumidity = null)
    {
        this.AmbientTemperature = ambientTemperature;
        this.AtmosphericPressure = atmosphericPressure;
        this.CloudCoverIndex = cloudCoverIndex;
        this.Date = date;
        this.DewPoint = dewPoint;
        this.DiffuseIrradiance = diffuseIrradiance;
        this.DirectIrradiance = directIrradiance;
        this.GlobalIrradiance = globalIrradiance;
        this.RelativeHumidity = relativeHumidity;
        this.WindSpeed = windSpeed;
    }

    /// <summary>
    /// Reads each value by the same camelCase key that ToJson writes and JsonPropertyName declares,
    /// so ToJson output read back here gives an equal point; WeatherForecastPointJsonSerializer is
    /// the public route to this constructor.
    /// </summary>
    internal WeatherForecastPoint(JsonElement json)
    {
        this.AmbientTemperature = json.GetDouble("ambientTemperature");
        this.AtmosphericPressure = json.TryGetDouble("atmosphericPressure");
        this.CloudCoverIndex = json.TryGetDouble("cloudCoverIndex");
        // Date is read as an Int64 to match WriteInt64 in ToJson.
        this.Date = json.GetInt64("date");
        this.DewPoint = json.TryGetDouble("dewPoint");
        this.DiffuseIrradiance = json.GetDouble("diffuseIrradiance");
        this.DirectIrradiance = json.GetDouble("directIrradiance");
        this.GlobalIrradiance = json.GetDouble("globalIrradiance");
        this.RelativeHumidity = json.TryGetDouble("relativeHumidity");
        this.WindSpeed = json.GetDouble("windSpeed");
    }

    /// <summary>
    /// Child element names are resolved through defaultPrefix and nsmgr;
    /// WeatherForecastPointXmlSerializer passes "ns" and a matching namespace manager when its
    /// caller gives none.
    /// </summary>
    internal WeatherForecastPoint(
        XmlElement xmlElement,
        string defaultPrefix,
        XmlNamespaceManager nsmgr)
    {
        this.AmbientTemperature = xmlElement.GetDoubleFromElement("ambientTemperature", defaultPrefix, nsmgr);
        this.AtmosphericPressure = xmlElement.TryGetDoubleFromElement("atmosphericPressure", defaultPrefix, nsmgr);
        this.CloudCoverIndex = xmlElement.TryGetDoubleFromElement("cloudCoverIndex", defaultPrefix, nsmgr);
        this.Date = xmlElement.GetInt64FromElement("date", defaultPrefix, nsmgr);
        this.DewPoint = xmlElement.TryGetDoubleFromElement("dewPoint", defaultPrefix, nsmgr);
        this.DiffuseIrradiance = xmlElement.GetDoubleFromElement("diffuseIrradiance", defaultPrefix, nsmgr);
        this.DirectIrradiance = xmlElement.GetDoubleFromElement("directIrradiance", defaultPrefix, nsmgr);
        this.GlobalIrradiance = xmlElement.GetDoubleFromElement("globalIrradiance", defaultPrefix, nsmgr);
        this.RelativeHumidity = xmlElement.TryGetDoubleFromElement("relativeHumidity", defaultPrefix, nsmgr);
        this.WindSpeed = xmlElement.GetDoubleFromElement("windSpeed", defaultPrefix, nsmgr);
    }

    /// <summary>
    /// Writes only the ten properties and no start or end object, so the caller must open the
    /// enclosing JSON object before this call and close it afterwards.
    /// </summary>
    public void ToJson(Utf8JsonWriter writer)
    {
        writer.WriteDouble("ambientTemperature", this.AmbientTemperature);
        // The four nullable values use SafeWriteDouble instead of WriteDouble, mirroring the
        // TryGetDouble reads in the JSON constructor.
        writer.SafeWriteDouble("atmosphericPressure", this.AtmosphericPressure);
        writer.SafeWriteDouble("cloudCoverIndex", this.CloudCoverIndex);
        writer.WriteInt64("date", this.Date);
        writer.SafeWriteDouble("dewPoint", this.DewPoint);
        writer.WriteDouble("diffuseIrradiance", this.DiffuseIrradiance);
        writer.WriteDouble("directIrradiance", this.DirectIrradiance);
        writer.WriteDouble("globalIrradiance", this.GlobalIrradiance);
        writer.SafeWriteDouble("relativeHumidity", this.RelativeHumidity);
        writer.WriteDouble("windSpeed", this.WindSpeed);
    }

    /// <summary>
    /// Order matters: XmlWriter accepts attributes only before any child content, so attributes are
    /// written right after the start element and before the child elements.
    /// </summary>
    public async ValueTask ToXmlAsync(XmlWriter writer)
    {
        await writer.WriteStartElementAsync(null, "WeatherForecastPoint", "urn:ieee:std:2030.5:ns")
            .ConfigureAwait(false);

        await this.WriteXmlAttributesAsync(writer)
            .ConfigureAwait(false);

        await this.WriteXmlElementsAsync(writer)
            .ConfigureAwait(false);

        await writer.WriteEndElementAsync()
            .ConfigureAwait(false);
    }

    /// <summary>
    /// This record has no XML attributes, so this returns an already completed task and the await
    /// in ToXmlAsync finishes at once.
    /// </summary>
    public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
    {
        return ValueTask.CompletedTask;
    }

    /// <summary>
    /// Writes the child elements in the same alphabetical order as the properties, passing null for
    /// the prefix and namespace of each; the reading constructor looks each one up by the same
    /// local name.
    /// </summary>
    public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        await writer.WriteDoubleToElementAsync(
                "ambientTemperature",
                null,
                null,
                this.AmbientTemperature)
            .ConfigureAwait(false);

        await writer.SafeWriteDoubleToElementAsync(
                "atmosphericPressure",
                null,
                null,
                this.AtmosphericPressure)
            .ConfigureAwait(false);

        await writer.SafeWriteDoubleToElementAsync(
                "cloudCoverIndex",
                null,
                null,
                this.CloudCoverIndex)
            .ConfigureAwait(false);

        // Date is written as an Int64, the counterpart of GetInt64FromElement in the XML
        // constructor.
        await writer.WriteInt64ToElementAsync(
                "date",
                null,
                null,
                this.Date)
            .ConfigureAwait(false);

        await writer.SafeWriteDoubleToElementAsync(
                "dewPoint",
                null,
                null,
                this.DewPoint)
            .ConfigureAwait(false);

        await writer.WriteDoubleToElementAsync(
                "diffuseIrradiance",
                null,
                null,
                this.DiffuseIrradiance)
            .ConfigureAwait(false);

        await writer.WriteDoubleToElementAsync(
                "directIrradiance",
                null,
                null,
                this.DirectIrradiance)
            .ConfigureAwait(false);

        await writer.WriteDoubleToElementAsync(
                "globalIrradiance",
                null,
                null,
                this.GlobalIrradiance)
            .ConfigureAwait(false);

        await writer.SafeWriteDoubleToElementAsync(
                "relativeHumidity",
                null,
                null,
                this.RelativeHumidity)
            .ConfigureAwait(false);

        await writer.WriteDoubleToElementAsync(
                "windSpeed",
                null,
                null,
                this.WindSpeed)
            .ConfigureAwait(false);
    }

    /// <summary>
    /// Each property carries both a JsonPropertyName and an XmlElement name equal to the key used
    /// by the hand-written readers and writers, so attribute-driven serializers see the same names;
    /// init accessors mean a changed value needs a with expression, which yields a new record.
    /// </summary>
    [JsonPropertyName("ambientTemperature")]
    [XmlElement("ambientTemperature")]
    public double AmbientTemperature
    {
        get => this.ambientTemperature;
        init => this.ambientTemperature = value;
    }

    [JsonPropertyName("atmosphericPressure")]
    [XmlElement("atmosphericPressure")]
    public double? AtmosphericPressure
    {
        get => this.atmosphericPressure;
        init => this.atmosphericPressure = value;
    }

    [JsonPropertyName("cloudCoverIndex")]
    [XmlElement("cloudCoverIndex")]
    public double? CloudCoverIndex
    {
        get => this.cloudCoverIndex;
        init => this.cloudCoverIndex = value;
    }

    [JsonPropertyName("date")]
    [XmlElement("date")]
    public long Date
    {
        get => this.date;
        init => this.date = value;
    }

    [JsonPropertyName("dewPoint")]
    [XmlElement("dewPoint")]
    public double? DewPoint
    {
        get => this.dewPoint;
        init => this.dewPoint = value;
    }

    [JsonPropertyName("diffuseIrradiance")]
    [XmlElement("diffuseIrradiance")]
    public double DiffuseIrradiance
    {
        get => this.diffuseIrradiance;
        init => this.diffuseIrradiance = value;
    }

    [JsonPropertyName("directIrradiance")]
    [XmlElement("directIrradiance")]
    public double DirectIrradiance
    {
        get => this.directIrradiance;
        init => this.directIrradiance = value;
    }

    [JsonPropertyName("globalIrradiance")]
    [XmlElement("globalIrradiance")]
    public double GlobalIrradiance
    {
        get => this.globalIrradiance;
        init => this.globalIrradiance = value;
    }

    [JsonPropertyName("relativeHumidity")]
    [XmlElement("relativeHumidity")]
    public double? RelativeHumidity
    {
        get => this.relativeHumidity;
        init => this.relativeHumidity = value;
    }

    [JsonPropertyName("windSpeed")]
    [XmlElement("windSpeed")]
    public double WindSpeed
    {
        get => this.windSpeed;
        init => this.windSpeed = value;
    }
}

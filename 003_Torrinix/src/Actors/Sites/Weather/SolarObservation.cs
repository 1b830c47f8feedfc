using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Common.TimeSeries;
using Torrinix.Text.Json;
namespace Torrinix.Actors.Sites.Weather;

/// <summary>
/// Provides details about a solar observation, including measurements of atmospheric conditions and solar radiation. This
/// record is immutable and supports both JSON and XML serialization.
/// </summary>
/// <remarks>All properties represent measurements or calculations related to solar energy and atmospheric
/// conditions and may be null if the data is unavailable for a particular observation. This record is designed for use
/// in scenarios such as weather monitoring, solar energy applications, and environmental data collection.</remarks>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = nameof(SolarObservation))]
public sealed record SolarObservation : DataPoint, ISolarObservation
{
    /// <summary>
    /// The backing fields are explicit so that Equals and GetHashCode can read them directly.
    /// Properties and fields must stay paired one to one.
    /// </summary>
    private readonly decimal? airVaporPressure;
    private readonly decimal? barometricPressure;
    private readonly decimal? clearnessIndexForDirectBeamRadiation;
    private readonly decimal? equationOfTime;
    private readonly decimal? estimatedShortwaveRadiation;
    private readonly decimal? extraterrestrialRadiation;
    private readonly decimal? inverseRelativeDistance;
    private readonly decimal? precipitableWaterInAtmosphere;
    private readonly decimal? solarDeclination;
    private readonly decimal? solarZenithAngle;
    private readonly decimal? timeOfSolarNoon;
    private readonly decimal? transmissivityIndexForDiffuseRadiation;

    #region Constructors
    /// <summary>
    /// Initializes a new instance of the SolarObservation record.
    /// </summary>
    /// <param name="id">The JSON-LD '@id' value.</param>
    /// <param name="partitionKey">The JSON-LD '@type' value.</param>
    /// <param name="unixDateTime">The observation's timestamp value.</param>
    /// <param name="airVaporPressure">The air vapor pressure measurement.</param>
    /// <param name="barometricPressure">The barometric pressure measurement.</param>
    /// <param name="clearnessIndexForDirectBeamRadiation">The clearness index for direct beam radiation measurement.</param>
    /// <param name="equationOfTime">The equation of time measurement.</param>
    /// <param name="estimatedShortwaveRadiation">The estimated shortwave radiation measurement.</param>
    /// <param name="extraterrestrialRadiation">The extraterrestrial radiation measurement.</param>
    /// <param name="inverseRelativeDistance">The inverse relative distance (Earth-Sun) measurement.</param>
    /// <param name="precipitableWaterInAtmosphere">The precipitable water in atmosphere measurement.</param>
    /// <param name="quality">The DataPointQuality associated with the observation.</param>
    /// <param name="solarDeclination">The solar declination measurement.</param>
    /// <param name="solarZenithAngle">The solar zenith angle measurement.</param>
    /// <param name="timeOfSolarNoon">The time of solar noon measurement.</param>
    /// <param name="transmissivityIndexForDiffuseRadiation">The transmissivity index for diffuse radiation measurement.</param>
    public SolarObservation
    (
        string id, string partitionKey, ulong unixDateTime,
        decimal? airVaporPressure = null, decimal? barometricPressure = null,
        decimal? clearnessIndexForDirectBeamRadiation = null, decimal? equationOfTime = null,
        decimal? estimatedShortwaveRadiation = null, decimal? extraterrestrialRadiation = null,
        decimal? inverseRelativeDistance = null, decimal? precipitableWaterInAtmosphere = null,
        DataPointQuality? quality = null,
        decimal? solarDeclination = null,
        decimal? solarZenithAngle = null,
        decimal? timeOfSolarNoon = null,
        decimal? transmissivityIndexForDiffuseRadiation = null
    ) : base(id, partitionKey, unixDateTime, quality)
    {
        // These assignments go through the init accessors into the readonly backing fields. Any
        // argument left out stays null.
        AirVaporPressure = airVaporPressure;
        BarometricPressure = barometricPressure;
        ClearnessIndexForDirectBeamRadiation = clearnessIndexForDirectBeamRadiation;
        EquationOfTime = equationOfTime;
        EstimatedShortwaveRadiation = estimatedShortwaveRadiation;
        ExtraterrestrialRadiation = extraterrestrialRadiation;
        InverseRelativeDistance = inverseRelativeDistance;
        PrecipitableWaterInAtmosphere = precipitableWaterInAtmosphere;
        SolarDeclination = solarDeclination;
        SolarZenithAngle = solarZenithAngle;
        TimeOfSolarNoon = timeOfSolarNoon;
        TransmissivityIndexForDiffuseRadiation = transmissivityIndexForDiffuseRadiation;
    }
    /// <summary>
    /// Constructs a new instance of the SolarObservation class using a JSON element representation.
    /// </summary>
    /// <param name="json">Represents all of the values</param>
    internal SolarObservation(JsonElement json) : base(json)
    {
        // Each key must match the name written in ToJson and in the JsonPropertyName attribute, or
        // the value is lost on a round trip.
        AirVaporPressure = json.TryGetDecimal("airVaporPressure");
        BarometricPressure = json.TryGetDecimal("barometricPressure");
        ClearnessIndexForDirectBeamRadiation = json.TryGetDecimal("clearnessIndexForDirectBeamRadiation");
        EquationOfTime = json.TryGetDecimal("equationOfTime");
        EstimatedShortwaveRadiation = json.TryGetDecimal("estimatedShortwaveRadiation");
        ExtraterrestrialRadiation = json.TryGetDecimal("extraterrestrialRadiation");
        InverseRelativeDistance = json.TryGetDecimal("inverseRelativeDistance");
        PrecipitableWaterInAtmosphere = json.TryGetDecimal("precipitableWaterInAtmosphere");
        SolarDeclination = json.TryGetDecimal("solarDeclination");
        SolarZenithAngle = json.TryGetDecimal("solarZenithAngle");
        TimeOfSolarNoon = json.TryGetDecimal("timeOfSolarNoon");
        TransmissivityIndexForDiffuseRadiation = json.TryGetDecimal("transmissivityIndexForDiffuseRadiation");
    }
    /// <summary>
    /// Constructs a new instance of the SolarObservation class using XML encoded in 'xmlElement'.
    /// </summary>
    /// <param name="xmlElement">XML element containing the property values.</param>
    /// <param name="defaultPrefix">The namespace prefix for the dataset.</param>
    /// <param name="nsmgr">The XML Namespace Manager containing prefix mappings.</param>
    internal SolarObservation(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr ) : base(xmlElement, defaultPrefix, nsmgr)
    {
        // Element names must match those written in WriteXmlElementsAsync and in the XmlElement
        // attributes, or XML round trips drop the value.
        AirVaporPressure = xmlElement.TryGetDecimalFromElement("airVaporPressure", defaultPrefix, nsmgr);
        BarometricPressure = xmlElement.TryGetDecimalFromElement("barometricPressure", defaultPrefix, nsmgr);
        ClearnessIndexForDirectBeamRadiation =
            xmlElement.TryGetDecimalFromElement("clearnessIndexForDirectBeamRadiation", defaultPrefix, nsmgr);
        EquationOfTime = xmlElement.TryGetDecimalFromElement("equationOfTime", defaultPrefix, nsmgr);
        EstimatedShortwaveRadiation =
            xmlElement.TryGetDecimalFromElement("estimatedShortwaveRadiation", defaultPrefix, nsmgr);
        ExtraterrestrialRadiation =
            xmlElement.TryGetDecimalFromElement("extraterrestrialRadiation", defaultPrefix, nsmgr);
        InverseRelativeDistance =
            xmlElement.TryGetDecimalFromElement("inverseRelativeDistance", defaultPrefix, nsmgr);
        PrecipitableWaterInAtmosphere =
            xmlElement.TryGetDecimalFromElement("precipitableWaterInAtmosphere", defaultPrefix, nsmgr);
        SolarDeclination = xmlElement.TryGetDecimalFromElement("solarDeclination", defaultPrefix, nsmgr);
        SolarZenithAngle = xmlElement.TryGetDecimalFromElement("solarZenithAngle", defaultPrefix, nsmgr);
        TimeOfSolarNoon = xmlElement.TryGetDecimalFromElement("timeOfSolarNoon", defaultPrefix, nsmgr);
        TransmissivityIndexForDiffuseRadiation =
            xmlElement.TryGetDecimalFromElement("transmissivityIndexForDiffuseRadiation", defaultPrefix, nsmgr);
    }
    #endregion

    #region Methods
    /// <summary>
    /// Serializes the current object's JSON representation to the provided Utf8JsonWriter as a JSON object.
    /// </summary>
    /// <remarks>Call this method within the context of an open JSON object in the writer. This method does
    /// not write the enclosing braces for the object; it is intended to be used as part of a larger serialization
    /// operation.</remarks>
    /// <param name="writer">The Utf8JsonWriter instance to which the JSON content will be written. Must be in a state that allows writing a
    /// property value, such as within an open object or array.</param>
    public override void ToJson(Utf8JsonWriter writer)
    {
        // The base members are written first, so they come before the solar values in the output.
        // The writer must already be inside an open object, because neither this method nor the
        // base writes the braces.
        base.ToJson(writer);
        // Every value is passed through as it is, including null values; the Safe helper decides
        // what a null produces.
        writer.SafeWriteDecimal("airVaporPressure", AirVaporPressure);
        writer.SafeWriteDecimal("barometricPressure", BarometricPressure);
        writer.SafeWriteDecimal("clearnessIndexForDirectBeamRadiation", ClearnessIndexForDirectBeamRadiation);
        writer.SafeWriteDecimal("equationOfTime", EquationOfTime);
        writer.SafeWriteDecimal("estimatedShortwaveRadiation", EstimatedShortwaveRadiation);
        writer.SafeWriteDecimal("extraterrestrialRadiation", ExtraterrestrialRadiation);
        writer.SafeWriteDecimal("inverseRelativeDistance", InverseRelativeDistance);
        writer.SafeWriteDecimal("precipitableWaterInAtmosphere", PrecipitableWaterInAtmosphere);
        writer.SafeWriteDecimal("solarDeclination", SolarDeclination);
        writer.SafeWriteDecimal("solarZenithAngle", SolarZenithAngle);
        writer.SafeWriteDecimal("timeOfSolarNoon", TimeOfSolarNoon);
        writer.SafeWriteDecimal("transmissivityIndexForDiffuseRadiation", TransmissivityIndexForDiffuseRadiation);
    }
    /// <summary>
    /// Serializes the current object's properties and values to the specified XmlWriter as a SolarObservation XML element.
    /// </summary>
    /// <remarks>Call this method within the context where a complete XML element should be output, such as
    /// within a serialization method. This method writes the opening and closing elements for SolarObservation
    /// using the IEEE 2030.5 namespace.</remarks>
    /// <param name="writer">The XmlWriter instance to which the SolarObservation XML element will be written. Cannot be null and must be in a
    /// valid state for writing elements.</param>
    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // Start XML element with namespace
        await writer.WriteStartElementAsync(null, nameof(SolarObservation), "urn:ieee:std:2030.5:ns")
            .ConfigureAwait(false);
        // Write the attributes before the child elements.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        // Write the child elements.
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        // End of 'SolarObservation' element.
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }
    /// <summary>
    /// Writes the observation's child elements to the specified XmlWriter.
    /// </summary>
    /// <param name="writer">Destination for the serialized XML.</param>
    public override async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        // The base child elements come first, and the solar values follow in the same fixed order
        // as the JSON output.
        await base.WriteXmlElementsAsync(writer).ConfigureAwait(false);
        // The null prefix and namespace let each child take the namespace already in scope.
        // ToXmlAsync sets that to the IEEE 2030.5 namespace on the enclosing element.
        await writer.SafeWriteDecimalToElementAsync("airVaporPressure", null, null, AirVaporPressure)
            .ConfigureAwait(false);
        await writer.SafeWriteDecimalToElementAsync("barometricPressure", null, null, BarometricPressure)
            .ConfigureAwait(false);
        await writer.SafeWriteDecimalToElementAsync
                ("clearnessIndexForDirectBeamRadiation", null, null, ClearnessIndexForDirectBeamRadiation)
            .ConfigureAwait(false);
        await writer.SafeWriteDecimalToElementAsync("equationOfTime", null, null, EquationOfTime)
            .ConfigureAwait(false);
        await writer.SafeWriteDecimalToElementAsync
                ("estimatedShortwaveRadiation", null, null, EstimatedShortwaveRadiation)
            .ConfigureAwait(false);
        await writer.SafeWriteDecimalToElementAsync
                ("extraterrestrialRadiation", null, null, ExtraterrestrialRadiation)
            .ConfigureAwait(false);
        await writer.SafeWriteDecimalToElementAsync("inverseRelativeDistance", null, null, InverseRelativeDistance)
            .ConfigureAwait(false);
        await writer.SafeWriteDecimalToElementAsync
                ("precipitableWaterInAtmosphere", null, null, PrecipitableWaterInAtmosphere)
            .ConfigureAwait(false);
        await writer.SafeWriteDecimalToElementAsync("solarDeclination", null, null, SolarDeclination)
            .ConfigureAwait(false);
        await writer.SafeWriteDecimalToElementAsync("solarZenithAngle", null, null, SolarZenithAngle)
            .ConfigureAwait(false);
        await writer.SafeWriteDecimalToElementAsync("timeOfSolarNoon", null, null, TimeOfSolarNoon)
            .ConfigureAwait(false);
        await writer.SafeWriteDecimalToElementAsync
                ("transmissivityIndexForDiffuseRadiation", null, null, TransmissivityIndexForDiffuseRadiation)
            .ConfigureAwait(false);
    }
    #endregion

    #region Properties
    /// <summary>
    /// Gets the air vapor pressure present in the air mass overlying a location of interest.
    /// </summary>
    /// <value>A decimal value that represents the air vapor pressure, or <see langword="null"/> if the value is not available.</value>
    [JsonPropertyName("airVaporPressure")]
    [XmlElement("airVaporPressure")]
    public decimal? AirVaporPressure { get => airVaporPressure; init => airVaporPressure = value; }

    /// <summary>
    /// Gets the barometric pressure at the time of the observation, if available.
    /// </summary>
    [JsonPropertyName("barometricPressure")]
    [XmlElement("barometricPressure")]
    public decimal? BarometricPressure { get => barometricPressure; init => barometricPressure = value; }

    /// <summary>
    /// Gets the clearness index for direct beam solar radiation.
    /// </summary>
    [JsonPropertyName("clearnessIndexForDirectBeamRadiation")]
    [XmlElement("clearnessIndexForDirectBeamRadiation")]
    public decimal? ClearnessIndexForDirectBeamRadiation
    {
        get => clearnessIndexForDirectBeamRadiation;
        init => clearnessIndexForDirectBeamRadiation = value;
    }

    /// <summary>
    /// Gets the equation of time value, if available.
    /// </summary>
    [JsonPropertyName("equationOfTime")]
    [XmlElement("equationOfTime")]
    public decimal? EquationOfTime { get => equationOfTime; init => equationOfTime = value; }

    /// <summary>
    /// Gets the estimated shortwave radiation value, if available.
    /// </summary>
    [JsonPropertyName("estimatedShortwaveRadiation")]
    [XmlElement("estimatedShortwaveRadiation")]
    public decimal? EstimatedShortwaveRadiation
    {
        get => estimatedShortwaveRadiation;
        init => estimatedShortwaveRadiation = value;
    }

    /// <summary>
    /// Gets the extraterrestrial radiation value, if available.
    /// </summary>
    [JsonPropertyName("extraterrestrialRadiation")]
    [XmlElement("extraterrestrialRadiation")]
    public decimal? ExtraterrestrialRadiation
    {
        get => extraterrestrialRadiation;
        init => extraterrestrialRadiation = value;
    }

    /// <summary>
    /// Gets the inverse relative distance value, if available.
    /// </summary>
    [JsonPropertyName("inverseRelativeDistance")]
    [XmlElement("inverseRelativeDistance")]
    public decimal? InverseRelativeDistance { get => inverseRelativeDistance; init => inverseRelativeDistance = value; }

    /// <summary>
    /// Gets the amount of water vapor in a vertical column of air extending from the
    /// observation location up to the limit of the atmosphere.
    /// </summary>
    /// <value>A decimal value representing the precipitable water in the atmosphere, or null if the value is not available.</value>
    [JsonPropertyName("precipitableWaterInAtmosphere")]
    [XmlElement("precipitableWaterInAtmosphere")]
    public decimal? PrecipitableWaterInAtmosphere
    {
        get => precipitableWaterInAtmosphere;
        init => precipitableWaterInAtmosphere = value;
    }

    /// <summary>
    /// Gets the solar declination value, if available.
    /// </summary>
    [JsonPropertyName("solarDeclination")]
    [XmlElement("solarDeclination")]
    public decimal? SolarDeclination { get => solarDeclination; init => solarDeclination = value; }

    /// <summary>
    /// Gets the solar zenith angle, if available.
    /// </summary>
    [JsonPropertyName("solarZenithAngle")]
    [XmlElement("solarZenithAngle")]
    public decimal? SolarZenithAngle { get => solarZenithAngle; init => solarZenithAngle = value; }

    /// <summary>
    /// Gets the time of solar noon, if available.
    /// </summary>
    [JsonPropertyName("timeOfSolarNoon")]
    [XmlElement("timeOfSolarNoon")]
    public decimal? TimeOfSolarNoon { get => timeOfSolarNoon; init => timeOfSolarNoon = value; }

    /// <summary>
    /// Gets the transmissivity index value for diffuse radiation, if available.
    /// </summary>
    [JsonPropertyName("transmissivityIndexForDiffuseRadiation")]
    [XmlElement("transmissivityIndexForDiffuseRadiation")]
    public decimal? TransmissivityIndexForDiffuseRadiation
    {
        get => transmissivityIndexForDiffuseRadiation;
        init => transmissivityIndexForDiffuseRadiation = value;
    }
    #endregion

    #region Optimized ToString, PrintMembers, GetHashCode, and Equals Methods
    /// <summary>
    /// Returns a string that represents the current object.
    /// </summary>
    /// <remarks>The returned string includes the type name and key member values in a readable format,
    /// which can be useful for diagnostics and logging.</remarks>
    /// <returns>A string containing the type name and selected member values of the current instance. The format is
    /// suitable for display and debugging purposes.</returns>
    public override string ToString()
    {
        // The output has the shape "SolarObservation { <base members>, AirVaporPressure = 1.2, …
        // }". A missing value prints as an empty text after "= ", because Nullable<T>.ToString
        // returns an empty string when there is no value.
        StringBuilder stringBuilder = new StringBuilder();
        stringBuilder.Append(nameof(SolarObservation));
        stringBuilder.Append(" { ");

        // PrintMembers here always returns true, so the space before the closing brace is always
        // added.
        if (PrintMembers(stringBuilder))
        {
            stringBuilder.Append(' ');
        }

        stringBuilder.Append('}');
        return stringBuilder.ToString();
    }
    protected override bool PrintMembers(StringBuilder builder)
    {
        // The comma is added only when the base has written something, which prevents a leading
        // separator.
        if (base.PrintMembers(builder))
        {
            builder.Append(", ");
        }

        builder.Append(nameof(AirVaporPressure));
        builder.Append(" = ");
        // Decimal formatting uses the current culture, so the decimal separator in this text can
        // vary between machines. Use this for display only, never for parsing.
        builder.Append(AirVaporPressure.ToString());
        builder.Append(", ");
        builder.Append(nameof(BarometricPressure));
        builder.Append(" = ");
        builder.Append(BarometricPressure.ToString());
        builder.Append(", ");
        builder.Append(nameof(ClearnessIndexForDirectBeamRadiation));
        builder.Append(" = ");
        builder.Append(ClearnessIndexForDirectBeamRadiation.ToString());
        builder.Append(", ");
        builder.Append(nameof(EquationOfTime));
        builder.Append(" = ");
        builder.Append(EquationOfTime.ToString());
        builder.Append(", ");
        builder.Append(nameof(EstimatedShortwaveRadiation));
        builder.Append(" = ");
        builder.Append(EstimatedShortwaveRadiation.ToString());
        builder.Append(", ");
        builder.Append(nameof(ExtraterrestrialRadiation));
        builder.Append(" = ");
        builder.Append(ExtraterrestrialRadiation.ToString());
        builder.Append(", ");
        builder.Append(nameof(InverseRelativeDistance));
        builder.Append(" = ");
        builder.Append(InverseRelativeDistance.ToString());
        builder.Append(", ");
        builder.Append(nameof(PrecipitableWaterInAtmosphere));
        builder.Append(" = ");
        builder.Append(PrecipitableWaterInAtmosphere.ToString());
        builder.Append(", ");
        builder.Append(nameof(SolarDeclination));
        builder.Append(" = ");
        builder.Append(SolarDeclination.ToString());
        builder.Append(", ");
        builder.Append(nameof(SolarZenithAngle));
        builder.Append(" = ");
        builder.Append(SolarZenithAngle.ToString());
        builder.Append(", ");
        builder.Append(nameof(TimeOfSolarNoon));
        builder.Append(" = ");
        builder.Append(TimeOfSolarNoon.ToString());
        builder.Append(", ");
        builder.Append(nameof(TransmissivityIndexForDiffuseRadiation));
        builder.Append(" = ");
        builder.Append(TransmissivityIndexForDiffuseRadiation.ToString());
        // The method always returns true because at least the solar members have been written.
        return true;
    }
    public override int GetHashCode()
    {
        // Each field's hash is folded in by multiplying the running value by -1521134295 and
        // adding the next field's hash. The fields are taken in declaration order and the
        // arithmetic wraps on overflow. A new field must be added here, in Equals, in
        // PrintMembers, in both serializers and in both reading constructors, or equal records can
        // land in different hash buckets.
        return (((((((((((base.GetHashCode() * -1521134295 +
                           EqualityComparer<decimal?>.Default.GetHashCode(airVaporPressure)) * -1521134295 +
                          EqualityComparer<decimal?>.Default.GetHashCode(barometricPressure)) * -1521134295 +
                         EqualityComparer<decimal?>.Default.GetHashCode(clearnessIndexForDirectBeamRadiation)) *
                         -1521134295 +
                        EqualityComparer<decimal?>.Default.GetHashCode(equationOfTime)) * -1521134295 +
                       EqualityComparer<decimal?>.Default.GetHashCode(estimatedShortwaveRadiation)) * -1521134295 +
                      EqualityComparer<decimal?>.Default.GetHashCode(extraterrestrialRadiation)) * -1521134295 +
                     EqualityComparer<decimal?>.Default.GetHashCode(inverseRelativeDistance)) * -1521134295 +
                    EqualityComparer<decimal?>.Default.GetHashCode(precipitableWaterInAtmosphere)) * -1521134295 +
                   EqualityComparer<decimal?>.Default.GetHashCode(solarDeclination)) * -1521134295 +
                  EqualityComparer<decimal?>.Default.GetHashCode(solarZenithAngle)) * -1521134295 +
                 EqualityComparer<decimal?>.Default.GetHashCode(timeOfSolarNoon)) * -1521134295 +
                EqualityComparer<decimal?>.Default.GetHashCode(transmissivityIndexForDiffuseRadiation);
    }
    /// <summary>
    /// This replaces the generated record equality. It compares the base state first and then every
    /// solar field, so two observations are equal only if all twelve values match, with null equal
    /// only to null.
    /// </summary>
    public bool Equals(SolarObservation? other)
    {
        // other! is reached only after base.Equals(other) has returned true. Decimal equality
        // ignores scale, so 1.0 and 1.00 compare equal, and decimal's hash gives them the same
        // value, which keeps this consistent with GetHashCode.
        return ReferenceEquals(this, other) ||
               base.Equals(other) &&
               EqualityComparer<decimal?>.Default.Equals(airVaporPressure, other!.airVaporPressure) &&
               EqualityComparer<decimal?>.Default.Equals(barometricPressure, other.barometricPressure) &&
               EqualityComparer<decimal?>.Default.Equals(clearnessIndexForDirectBeamRadiation,
                   other.clearnessIndexForDirectBeamRadiation) &&
               EqualityComparer<decimal?>.Default.Equals(equationOfTime, other.equationOfTime) &&
               EqualityComparer<decimal?>.Default.Equals(estimatedShortwaveRadiation,
                   other.estimatedShortwaveRadiation) &&
               EqualityComparer<decimal?>.Default.Equals(extraterrestrialRadiation,
                   other.extraterrestrialRadiation) &&
               EqualityComparer<decimal?>.Default.Equals(inverseRelativeDistance, other.inverseRelativeDistance) &&
               EqualityComparer<decimal?>.Default.Equals(precipitableWaterInAtmosphere,
                   other.precipitableWaterInAtmosphere) &&
               EqualityComparer<decimal?>.Default.Equals(solarDeclination, other.solarDeclination) &&
               EqualityComparer<decimal?>.Default.Equals(solarZenithAngle, other.solarZenithAngle) &&
               EqualityComparer<decimal?>.Default.Equals(timeOfSolarNoon, other.timeOfSolarNoon) &&
               EqualityComparer<decimal?>.Default.Equals(transmissivityIndexForDiffuseRadiation,
                   other.transmissivityIndexForDiffuseRadiation);
    }
    #endregion
}

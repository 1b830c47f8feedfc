using Torrinix.Common.TimeSeries;
using Torrinix.Graph;
using Torrinix.Text.Json;
using Torrinix.Actors.Sites.Weather;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Sites;

/// <summary>
/// Semantic type representing a building site data point.
/// </summary>
[XmlType("SiteDataPoint", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record SiteDataPoint : DataPoint, ISiteDataPoint, 
    IWeatherObservation, ISolarObservation
{
    /// <summary>
    /// Initializes a new instance of the <see cref="SiteDataPoint"/> class.
    /// </summary>
    /// <param name="id"> The unique identifier for the data point.</param>
    /// <param name="partitionKey"> The partition key for the data point.</param>
    /// <param name="unixDateTime"> The Unix timestamp for the data point in milliseconds.</param>
    /// <param name="accumulatedPrecipitation"> The accumulated precipitation in meters.</param>
    /// <param name="airVaporPressure"> The air vapor pressure in hectopascals.</param>
    /// <param name="barometricPressure"> The barometric pressure in hectopascals.</param>
    /// <param name="clearnessIndexForDirectBeamRadiation"> The clearness index for direct beam radiation in percentage.</param>
    /// <param name="cloudCover"> The cloud cover percentage.</param>
    /// <param name="dewPoint"> The dew point temperature in degrees.</param>
    /// <param name="equationOfTime"> The equation of time in minutes.</param>
    /// <param name="estimatedShortwaveRadiation"> The estimated shortwave radiation in watts per square meter.</param>
    /// <param name="extraterrestrialRadiation"> The extraterrestrial radiation in watts per square meter.</param>
    /// <param name="feelsLike"> The sensible air temperature in degrees.</param>
    /// <param name="fog"> The fog flag indicating the presence of fog.</param>
    /// <param name="genSetToBattery"> The generation set to battery load in watts.</param>
    /// <param name="genSetToBatteryCost"> The generation set to battery cost in cents per kilowatt-hour.</param>
    /// <param name="genSetToLoad"> The generation set to load load in watts.</param>
    /// <param name="genSetToLoadCost"> The generation set to load cost in cents per kilowatt-hour.</param>
    /// <param name="genSetUsage"> The generation set usage load in watts.</param>
    /// <param name="genSetUsageCost"> The generation set usage cost in cents per kilowatt-hour.</param>
    /// <param name="gridExport"> The grid export load in watts.</param>
    /// <param name="gridExportRevenues"> The grid export revenues in cents per kilowatt-hour.</param>
    /// <param name="gridOnOffStatus"> The grid on/off status indicating the on/off state of the grid.</param>
    /// <param name="gridToBattery"> The grid to battery load in watts.</param>
    /// <param name="gridToBatteryCost"> The grid to battery cost in cents per kilowatt-hour.</param>
    /// <param name="gridToLoad"> The grid to load load in watts.</param>
    /// <param name="gridToLoadCost"> The grid to load cost in cents per kilowatt-hour.</param>
    /// <param name="gridTotal"> The total grid load in watts.</param>
    /// <param name="gridTotalCost"> The total grid cost in cents per kilowatt-hour.</param>
    /// <param name="hail"> The hail flag indicating the presence of hail.</param>
    /// <param name="inverseRelativeDistance"> The inverse relative distance between the earth and the sun in percentage.</param>
    /// <param name="load"> The load load in watts.</param>
    /// <param name="precipitableWaterInAtmosphere"> The precipitable water in the atmosphere in millimeters.</param>
    /// <param name="pressure"> The atmospheric pressure in hectopascals.</param>
    /// <param name="pvAvailableEnergy"> The PV available energy in watt-hours.</param>
    /// <param name="pvExcessGeneration"> The PV excess generation in watt-hours.</param>
    /// <param name="pvGeneration"> The PV generation in watt-hours.</param>
    /// <param name="pvToBattery"> The PV to battery load in watts.</param>
    /// <param name="pvToLoad"> The PV to load load in watts.</param>
    /// <param name="quality"> The data quality of the data point.</param>
    /// <param name="rain"> The rain flag indicating the presence of rain.</param>
    /// <param name="relativeHumidity"> The relative humidity percentage.</param>
    /// <param name="snow"> The snow flag indicating the presence of snow.</param>
    /// <param name="solarDeclination"> The solar declination in degrees.</param>
    /// <param name="solarZenithAngle"> The solar zenith angle in degrees.</param>
    /// <param name="temperature"> The temperature in degrees.</param>
    /// <param name="thunder"> The thunder flag indicating the presence of thunder.</param>
    /// <param name="timeOfSolarNoon"> The time of solar noon in minutes.</param>
    /// <param name="tornado"> The tornado flag indicating the presence of a tornado.</param>
    /// <param name="transmissivityIndexForDiffuseRadiation"> The transmissivity index for diffuse radiation in percentage.</param>
    /// <param name="visibility"> The visibility in meters.</param>
    /// <param name="windAvailableEnergy"> The wind available energy in watt-hours.</param>
    /// <param name="windDirection"> The wind direction in degrees.</param>
    /// <param name="windExcessGeneration"> The wind excess generation in watt-hours.</param>
    /// <param name="windGeneration"> The wind generation in watt-hours.</param>
    /// <param name="windGust"> The wind gust speed in meters per second.</param>
    /// <param name="windSpeed"> The wind speed in meters per second.</param>
    /// <param name="windToBattery"> The wind to battery load in watts.</param>
    /// <param name="windToLoad"> The wind to load load in watts.</param>
    public SiteDataPoint(
        string id,
        string partitionKey,
        ulong unixDateTime,
        decimal? accumulatedPrecipitation = null,
        decimal? airVaporPressure = null,
        decimal? barometricPressure = null,
        decimal? clearnessIndexForDirectBeamRadiation = null,
        decimal? cloudCover = null,
        decimal? dewPoint = null,
        decimal? equationOfTime = null,
        decimal? estimatedShortwaveRadiation = null,
        decimal? extraterrestrialRadiation = null,
        decimal? feelsLike = null,
        bool? fog = null,
        int? genSetToBattery = null,
        decimal? genSetToBatteryCost = null,
        int? genSetToLoad = null,
        decimal? genSetToLoadCost = null,
        int? genSetUsage = null,
        decimal? genSetUsageCost = null,
        int? gridExport = null,
        decimal? gridExportRevenues = null,
        OnOffStatus? gridOnOffStatus = null,
        int? gridToBattery = null,
        decimal? gridToBatteryCost = null,
        int? gridToLoad = null,
        decimal? gridToLoadCost = null,
        int? gridTotal = null,
        decimal? gridTotalCost = null,
        bool? hail = null,
        decimal? inverseRelativeDistance = null,
        int? load = null,
        decimal? precipitableWaterInAtmosphere = null,
        decimal? pressure = null,
        int? pvAvailableEnergy = null,
        int? pvExcessGeneration = null,
        int? pvGeneration = null,
        int? pvToBattery = null,
        int? pvToLoad = null,
        DataPointQuality? quality = null,
        bool? rain = null,
        decimal? relativeHumidity = null,
        bool? snow = null,
        decimal? solarDeclination = null,
        decimal? solarZenithAngle = null,
        decimal? temperature = null,
        bool? thunder = null,
        decimal? timeOfSolarNoon = null,
        bool? tornado = null,
        decimal? transmissivityIndexForDiffuseRadiation = null,
        decimal? visibility = null,
        int? windAvailableEnergy = null,
        decimal? windDirection = null,
        int? windExcessGeneration = null,
        int? windGeneration = null,
        decimal? windGust = null,
        decimal? windSpeed = null,
        int? windToBattery = null,
        int? windToLoad = null)
        : base(id, partitionKey, unixDateTime, quality)
        
    {
        // Arguments after unixDateTime are in alphabetical order, and all of them are optional and
        // nullable. A caller passing them by position depends on that order, so a new parameter
        // inserted in the middle would silently shift every later positional argument. Quality is
        // not stored here; it goes to the base constructor together with the id, partition key and
        // timestamp.
        GenSetToBattery = genSetToBattery;
        GenSetToBatteryCost = genSetToBatteryCost;
        GenSetToLoad = genSetToLoad;
        GenSetToLoadCost = genSetToLoadCost;
        GenSetUsage = genSetUsage;
        GenSetUsageCost = genSetUsageCost;
        GridExport = gridExport;
        GridExportRevenues = gridExportRevenues;
        GridOnOffStatus = gridOnOffStatus;
        GridToBattery = gridToBattery;
        GridToBatteryCost = gridToBatteryCost;
        GridToLoad = gridToLoad;
        GridToLoadCost = gridToLoadCost;
        GridTotal = gridTotal;
        GridTotalCost = gridTotalCost;
        Load = load;
        PvAvailableEnergy = pvAvailableEnergy;
        PvExcessGeneration = pvExcessGeneration;
        PvGeneration = pvGeneration;
        PvToBattery = pvToBattery;
        PvToLoad = pvToLoad;
        WindAvailableEnergy = windAvailableEnergy;
        WindExcessGeneration = windExcessGeneration;
        WindGeneration = windGeneration;
        WindToBattery = windToBattery;
        WindToLoad = windToLoad;
        AccumulatedPrecipitation = accumulatedPrecipitation;
        CloudCover = cloudCover;
        DewPoint = dewPoint;
        FeelsLike = feelsLike;
        Fog = fog;
        Hail = hail;
        Pressure = pressure;
        Rain = rain;
        RelativeHumidity = relativeHumidity;
        Snow = snow;
        Temperature = temperature;
        Thunder = thunder;
        Tornado = tornado;
        Visibility = visibility;
        WindDirection = windDirection;
        WindGust = windGust;
        WindSpeed = windSpeed;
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

    /// <inheritdoc/>
    internal SiteDataPoint(JsonElement json) : base(json)
    {
        // Every key read here must match the key written for the same property in ToJson and its
        // JsonPropertyName attribute. If one side is renamed and the other is not, the value stops
        // surviving a round trip, and nothing reports the mismatch.
        AccumulatedPrecipitation = json.TryGetDecimal("accumulatedPrecipitation");
        AirVaporPressure = json.TryGetDecimal("airVaporPressure");
        BarometricPressure = json.TryGetDecimal("barometricPressure");
        ClearnessIndexForDirectBeamRadiation = json.TryGetDecimal("clearnessIndexForDirectBeamRadiation");
        CloudCover = json.TryGetDecimal("cloudCover");
        DewPoint = json.TryGetDecimal("dewPoint");
        EquationOfTime = json.TryGetDecimal("equationOfTime");
        EstimatedShortwaveRadiation = json.TryGetDecimal("estimatedShortwaveRadiation");
        ExtraterrestrialRadiation = json.TryGetDecimal("extraterrestrialRadiation");
        FeelsLike = json.TryGetDecimal("feelsLike");
        // The weather flags are nullable, so a missing reading stays distinct from a reading of
        // false.
        Fog = json.TryGetBoolean("fog");
        // Power and energy flows are read as 32-bit integers, while costs, revenues and weather
        // values are read as decimals. These types must match those used by the writers in ToJson
        // and WriteXmlElementsAsync.
        GenSetToBattery = json.TryGetInt32("genSetToBattery");
        GenSetToBatteryCost = json.TryGetDecimal("genSetToBatteryCost");
        GenSetToLoad = json.TryGetInt32("genSetToLoad");
        GenSetToLoadCost = json.TryGetDecimal("genSetToLoadCost");
        GenSetUsage = json.TryGetInt32("genSetUsage");
        GenSetUsageCost = json.TryGetDecimal("genSetUsageCost");
        GridExport = json.TryGetInt32("gridExport");
        GridExportRevenues = json.TryGetDecimal("gridExportRevenues");
        // Grid status goes through a dedicated enum reader rather than the generic helpers. It
        // pairs with SafeWriteEnum in ToJson, so both must agree on how the enum is spelled.
        GridOnOffStatus = OnOffStatusJsonSerializer.TryGetOnOffStatus(json, "gridOnOffStatus");
        GridToBattery = json.TryGetInt32("gridToBattery");
        GridToBatteryCost = json.TryGetDecimal("gridToBatteryCost");
        GridToLoad = json.TryGetInt32("gridToLoad");
        GridToLoadCost = json.TryGetDecimal("gridToLoadCost");
        GridTotal = json.TryGetInt32("gridTotal");
        GridTotalCost = json.TryGetDecimal("gridTotalCost");
        Hail = json.TryGetBoolean("hail");
        InverseRelativeDistance = json.TryGetDecimal("inverseRelativeDistance");
        Load = json.TryGetInt32("load");
        PrecipitableWaterInAtmosphere = json.TryGetDecimal("precipitableWaterInAtmosphere");
        Pressure = json.TryGetDecimal("pressure");
        PvAvailableEnergy = json.TryGetInt32("pvAvailableEnergy");
        PvExcessGeneration = json.TryGetInt32("pvExcessGeneration");
        PvGeneration = json.TryGetInt32("pvGeneration");
        PvToBattery = json.TryGetInt32("pvToBattery");
        PvToLoad = json.TryGetInt32("pvToLoad");
        Rain = json.TryGetBoolean("rain");
        RelativeHumidity = json.TryGetDecimal("relativeHumidity");
        Snow = json.TryGetBoolean("snow");
        SolarDeclination = json.TryGetDecimal("solarDeclination");
        SolarZenithAngle = json.TryGetDecimal("solarZenithAngle");
        Temperature = json.TryGetDecimal("temperature");
        Thunder = json.TryGetBoolean("thunder");
        TimeOfSolarNoon = json.TryGetDecimal("timeOfSolarNoon");
        Tornado = json.TryGetBoolean("tornado");
        TransmissivityIndexForDiffuseRadiation = json.TryGetDecimal("transmissivityIndexForDiffuseRadiation");
        Visibility = json.TryGetDecimal("visibility");
        WindAvailableEnergy = json.TryGetInt32("windAvailableEnergy");
        WindDirection = json.TryGetDecimal("windDirection");
        WindExcessGeneration = json.TryGetInt32("windExcessGeneration");
        WindGeneration = json.TryGetInt32("windGeneration");
        WindGust = json.TryGetDecimal("windGust");
        WindSpeed = json.TryGetDecimal("windSpeed");
        WindToBattery = json.TryGetInt32("windToBattery");
        WindToLoad = json.TryGetInt32("windToLoad");
    }

    /// <inheritdoc/>
    internal SiteDataPoint(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
        : base(xmlElement, defaultPrefix, nsmgr)
    {
        // Element names must match those written in WriteXmlElementsAsync and the XmlElement
        // attributes on the properties. Values are found by name, so element order in the input
        // does not affect what is read.
        AccumulatedPrecipitation = xmlElement.TryGetDecimalFromElement("accumulatedPrecipitation", defaultPrefix, nsmgr);
        AirVaporPressure = xmlElement.TryGetDecimalFromElement("airVaporPressure", defaultPrefix, nsmgr);
        BarometricPressure = xmlElement.TryGetDecimalFromElement("barometricPressure", defaultPrefix, nsmgr);
        ClearnessIndexForDirectBeamRadiation = xmlElement.TryGetDecimalFromElement("clearnessIndexForDirectBeamRadiation", defaultPrefix, nsmgr);
        CloudCover = xmlElement.TryGetDecimalFromElement("cloudCover", defaultPrefix, nsmgr);
        DewPoint = xmlElement.TryGetDecimalFromElement("dewPoint", defaultPrefix, nsmgr);
        EquationOfTime = xmlElement.TryGetDecimalFromElement("equationOfTime", defaultPrefix, nsmgr);
        EstimatedShortwaveRadiation = xmlElement.TryGetDecimalFromElement("estimatedShortwaveRadiation", defaultPrefix, nsmgr);
        ExtraterrestrialRadiation = xmlElement.TryGetDecimalFromElement("extraterrestrialRadiation", defaultPrefix, nsmgr);
        FeelsLike = xmlElement.TryGetDecimalFromElement("feelsLike", defaultPrefix, nsmgr);
        Fog = xmlElement.TryGetBooleanFromElement("fog", defaultPrefix, nsmgr);
        GenSetToBattery = xmlElement.TryGetInt32FromElement("genSetToBattery", defaultPrefix, nsmgr);
        GenSetToBatteryCost = xmlElement.TryGetDecimalFromElement("genSetToBatteryCost", defaultPrefix, nsmgr);
        GenSetToLoad = xmlElement.TryGetInt32FromElement("genSetToLoad", defaultPrefix, nsmgr);
        GenSetToLoadCost = xmlElement.TryGetDecimalFromElement("genSetToLoadCost", defaultPrefix, nsmgr);
        GenSetUsage = xmlElement.TryGetInt32FromElement("genSetUsage", defaultPrefix, nsmgr);
        GenSetUsageCost = xmlElement.TryGetDecimalFromElement("genSetUsageCost", defaultPrefix, nsmgr);
        GridExport = xmlElement.TryGetInt32FromElement("gridExport", defaultPrefix, nsmgr);
        GridExportRevenues = xmlElement.TryGetDecimalFromElement("gridExportRevenues", defaultPrefix, nsmgr);
        // Grid status uses a dedicated enum reader. Like the other lookups in this constructor,
        // it receives defaultPrefix as its prefix argument.
        GridOnOffStatus = OnOffStatusXmlSerializer.TryGetOnOffStatusFromElement(xmlElement, "gridOnOffStatus", defaultPrefix, nsmgr);
        GridToBattery = xmlElement.TryGetInt32FromElement("gridToBattery", defaultPrefix, nsmgr);
        GridToBatteryCost = xmlElement.TryGetDecimalFromElement("gridToBatteryCost", defaultPrefix, nsmgr);
        GridToLoad = xmlElement.TryGetInt32FromElement("gridToLoad", defaultPrefix, nsmgr);
        GridToLoadCost = xmlElement.TryGetDecimalFromElement("gridToLoadCost", defaultPrefix, nsmgr);
        GridTotal = xmlElement.TryGetInt32FromElement("gridTotal", defaultPrefix, nsmgr);
        GridTotalCost = xmlElement.TryGetDecimalFromElement("gridTotalCost", defaultPrefix, nsmgr);
        Hail = xmlElement.TryGetBooleanFromElement("hail", defaultPrefix, nsmgr);
        InverseRelativeDistance = xmlElement.TryGetDecimalFromElement("inverseRelativeDistance", defaultPrefix, nsmgr);
        Load = xmlElement.TryGetInt32FromElement("load", defaultPrefix, nsmgr);
        PrecipitableWaterInAtmosphere = xmlElement.TryGetDecimalFromElement("precipitableWaterInAtmosphere", defaultPrefix, nsmgr);
        Pressure = xmlElement.TryGetDecimalFromElement("pressure", defaultPrefix, nsmgr);
        PvAvailableEnergy = xmlElement.TryGetInt32FromElement("pvAvailableEnergy", defaultPrefix, nsmgr);
        PvExcessGeneration = xmlElement.TryGetInt32FromElement("pvExcessGeneration", defaultPrefix, nsmgr);
        PvGeneration = xmlElement.TryGetInt32FromElement("pvGeneration", defaultPrefix, nsmgr);
        PvToBattery = xmlElement.TryGetInt32FromElement("pvToBattery", defaultPrefix, nsmgr);
        PvToLoad = xmlElement.TryGetInt32FromElement("pvToLoad", defaultPrefix, nsmgr);
        Rain = xmlElement.TryGetBooleanFromElement("rain", defaultPrefix, nsmgr);
        RelativeHumidity = xmlElement.TryGetDecimalFromElement("relativeHumidity", defaultPrefix, nsmgr);
        Snow = xmlElement.TryGetBooleanFromElement("snow", defaultPrefix, nsmgr);
        SolarDeclination = xmlElement.TryGetDecimalFromElement("solarDeclination", defaultPrefix, nsmgr);
        SolarZenithAngle = xmlElement.TryGetDecimalFromElement("solarZenithAngle", defaultPrefix, nsmgr);
        Temperature = xmlElement.TryGetDecimalFromElement("temperature", defaultPrefix, nsmgr);
        Thunder = xmlElement.TryGetBooleanFromElement("thunder", defaultPrefix, nsmgr);
        TimeOfSolarNoon = xmlElement.TryGetDecimalFromElement("timeOfSolarNoon", defaultPrefix, nsmgr);
        Tornado = xmlElement.TryGetBooleanFromElement("tornado", defaultPrefix, nsmgr);
        TransmissivityIndexForDiffuseRadiation = xmlElement.TryGetDecimalFromElement("transmissivityIndexForDiffuseRadiation", defaultPrefix, nsmgr);
        Visibility = xmlElement.TryGetDecimalFromElement("visibility", defaultPrefix, nsmgr);
        WindAvailableEnergy = xmlElement.TryGetInt32FromElement("windAvailableEnergy", defaultPrefix, nsmgr);
        WindDirection = xmlElement.TryGetDecimalFromElement("windDirection", defaultPrefix, nsmgr);
        WindExcessGeneration = xmlElement.TryGetInt32FromElement("windExcessGeneration", defaultPrefix, nsmgr);
        WindGeneration = xmlElement.TryGetInt32FromElement("windGeneration", defaultPrefix, nsmgr);
        WindGust = xmlElement.TryGetDecimalFromElement("windGust", defaultPrefix, nsmgr);
        WindSpeed = xmlElement.TryGetDecimalFromElement("windSpeed", defaultPrefix, nsmgr);
        WindToBattery = xmlElement.TryGetInt32FromElement("windToBattery", defaultPrefix, nsmgr);
        WindToLoad = xmlElement.TryGetInt32FromElement("windToLoad", defaultPrefix, nsmgr);
    }

    /// <summary>
    /// Generation set to battery load in watts.
    /// </summary>
    [JsonPropertyName("genSetToBattery"), XmlElement("genSetToBattery")]
    public int? GenSetToBattery
    {
        // Properties are init-only, so an instance does not change after construction. Use a
        // with-expression to get a modified copy. Because this is a record, each property added
        // here also takes part in value equality.
        get;
        init;
    }

    /// <summary>
    /// Generation set to battery cost in cents per kilowatt-hour.
    /// </summary>
    [JsonPropertyName("genSetToBatteryCost"), XmlElement("genSetToBatteryCost")]
    public decimal? GenSetToBatteryCost
    {
        get;
        init;
    }

    /// <summary>
    /// Generation set to load load in watts.
    /// </summary>
    [JsonPropertyName("genSetToLoad"), XmlElement("genSetToLoad")]
    public int? GenSetToLoad
    {
        get;
        init;
    }

    /// <summary>
    /// Generation set to load cost in cents per kilowatt-hour.
    /// </summary>
    [JsonPropertyName("genSetToLoadCost"), XmlElement("genSetToLoadCost")]
    public decimal? GenSetToLoadCost
    {
        get;
        init;
    }

    /// <summary>
    /// Generation set usage load in watts.
    /// </summary>
    [JsonPropertyName("genSetUsage"), XmlElement("genSetUsage")]
    public int? GenSetUsage
    {
        get;
        init;
    }

    /// <summary>
    /// Generation set usage cost in cents per kilowatt-hour.
    /// </summary>
    [JsonPropertyName("genSetUsageCost"), XmlElement("genSetUsageCost")]
    public decimal? GenSetUsageCost
    {
        get;
        init;
    }

    /// <summary>
    /// Grid export load in watts.
    /// </summary>
    [JsonPropertyName("gridExport"), XmlElement("gridExport")]
    public int? GridExport
    {
        get;
        init;
    }

    /// <summary>
    /// Grid export revenues in cents per kilowatt-hour.
    /// </summary>
    [JsonPropertyName("gridExportRevenues"), XmlElement("gridExportRevenues")]
    public decimal? GridExportRevenues
    {
        get;
        init;
    }

    /// <summary>
    /// Grid on/off status indicating the on/off state of the grid.
    /// </summary>
    [JsonPropertyName("gridOnOffStatus"), XmlElement("gridOnOffStatus")]
    public OnOffStatus? GridOnOffStatus
    {
        get;
        init;
    }

    /// <summary>
    /// Grid to battery load in watts.
    /// </summary>
    [JsonPropertyName("gridToBattery"), XmlElement("gridToBattery")]
    public int? GridToBattery
    {
        get;
        init;
    }

    /// <summary>
    /// Grid to battery cost in cents per kilowatt-hour.
    /// </summary>
    [JsonPropertyName("gridToBatteryCost"), XmlElement("gridToBatteryCost")]
    public decimal? GridToBatteryCost
    {
        get;
        init;
    }

    /// <summary>
    /// Grid to load load in watts.
    /// </summary>
    [JsonPropertyName("gridToLoad"), XmlElement("gridToLoad")]
    public int? GridToLoad
    {
        get;
        init;
    }

    /// <summary>
    /// Grid to load cost in cents per kilowatt-hour.
    /// </summary>
    [JsonPropertyName("gridToLoadCost"), XmlElement("gridToLoadCost")]
    public decimal? GridToLoadCost
    {
        get;
        init;
    }

    /// <summary>
    /// Total grid load in watts.
    /// </summary>
    [JsonPropertyName("gridTotal"), XmlElement("gridTotal")]
    public int? GridTotal
    {
        get;
        init;
    }

    /// <summary>
    /// Total grid cost in cents per kilowatt-hour.
    /// </summary>
    [JsonPropertyName("gridTotalCost"), XmlElement("gridTotalCost")]
    public decimal? GridTotalCost
    {
        get;
        init;
    }

    /// <summary>
    /// Load load in watts.
    /// </summary>
    [JsonPropertyName("load"), XmlElement("load")]
    public int? Load
    {
        get;
        init;
    }

    /// <summary>
    /// PV available energy in watt-hours.
    /// </summary>
    [JsonPropertyName("pvAvailableEnergy"), XmlElement("pvAvailableEnergy")]
    public int? PvAvailableEnergy
    {
        get;
        init;
    }

    /// <summary>
    /// PV excess generation in watt-hours.
    /// </summary>
    [JsonPropertyName("pvExcessGeneration"), XmlElement("pvExcessGeneration")]
    public int? PvExcessGeneration
    {
        get;
        init;
    }

    /// <summary>
    /// PV generation in watt-hours.
    /// </summary>
    [JsonPropertyName("pvGeneration"), XmlElement("pvGeneration")]
    public int? PvGeneration
    {
        get;
        init;
    }

    /// <summary>
    /// PV to battery load in watts.
    /// </summary>
    [JsonPropertyName("pvToBattery"), XmlElement("pvToBattery")]
    public int? PvToBattery
    {
        get;
        init;
    }

    /// <summary>
    /// PV to load load in watts.
    /// </summary>
    [JsonPropertyName("pvToLoad"), XmlElement("pvToLoad")]
    public int? PvToLoad
    {
        get;
        init;
    }

    /// <summary>
    /// Wind available energy in watt-hours.
    /// </summary>
    [JsonPropertyName("windAvailableEnergy"), XmlElement("windAvailableEnergy")]
    public int? WindAvailableEnergy
    {
        get;
        init;
    }

    /// <summary>
    /// Wind excess generation in watt-hours.
    /// </summary>
    [JsonPropertyName("windExcessGeneration"), XmlElement("windExcessGeneration")]
    public int? WindExcessGeneration
    {
        get;
        init;
    }

    /// <summary>
    /// Wind generation in watt-hours.
    /// </summary>
    [JsonPropertyName("windGeneration"), XmlElement("windGeneration")]
    public int? WindGeneration
    {
        get;
        init;
    }

    /// <summary>
    /// Wind to battery load in watts.
    /// </summary>
    [JsonPropertyName("windToBattery"), XmlElement("windToBattery")]
    public int? WindToBattery
    {
        get;
        init;
    }

    /// <summary>
    /// Wind to load load in watts.
    /// </summary>
    [JsonPropertyName("windToLoad"), XmlElement("windToLoad")]
    public int? WindToLoad
    {
        get;
        init;
    }

    /// <summary>
    /// Accumulated precipitation in meters.
    /// </summary>
    [JsonPropertyName("accumulatedPrecipitation"), XmlElement("accumulatedPrecipitation")]
    public decimal? AccumulatedPrecipitation
    {
        get;
        init;
    }

    /// <summary>
    /// Cloud cover percentage.
    /// </summary>
    [JsonPropertyName("cloudCover"), XmlElement("cloudCover")]
    public decimal? CloudCover
    {
        get;
        init;
    }

    /// <summary>
    /// Dew point temperature in degrees.
    /// </summary>
    [JsonPropertyName("dewPoint"), XmlElement("dewPoint")]
    public decimal? DewPoint
    {
        get;
        init;
    }

    /// <summary>
    /// Sensible air temperature in degrees.
    /// </summary>
    [JsonPropertyName("feelsLike"), XmlElement("feelsLike")]
    public decimal? FeelsLike
    {
        get;
        init;
    }

    /// <summary>
    /// Fog flag indicating the presence of fog.
    /// </summary>
    [JsonPropertyName("fog"), XmlElement("fog")]
    public bool? Fog
    {
        get;
        init;
    }

    /// <summary>
    /// Hail flag indicating the presence of hail.
    /// </summary>
    [JsonPropertyName("hail"), XmlElement("hail")]
    public bool? Hail
    {
        get;
        init;
    }

    /// <summary>
    /// Atmospheric pressure in hectopascals.
    /// </summary>
    [JsonPropertyName("pressure"), XmlElement("pressure")]
    public decimal? Pressure
    {
        get;
        init;
    }

    /// <summary>
    /// Rain flag indicating the presence of rain.
    /// </summary>
    [JsonPropertyName("rain"), XmlElement("rain")]
    public bool? Rain
    {
        get;
        init;
    }

    /// <summary>
    /// Relative humidity percentage.
    /// </summary>
    [JsonPropertyName("relativeHumidity"), XmlElement("relativeHumidity")]
    public decimal? RelativeHumidity
    {
        get;
        init;
    }

    /// <summary>
    /// Snow flag indicating the presence of snow.
    /// </summary>
    [JsonPropertyName("snow"), XmlElement("snow")]
    public bool? Snow
    {
        get;
        init;
    }

    /// <summary>
    /// Temperature in degrees.
    /// </summary>
    [JsonPropertyName("temperature"), XmlElement("temperature")]
    public decimal? Temperature
    {
        get;
        init;
    }

    /// <summary>
    /// Thunder flag indicating the presence of thunder.
    /// </summary>
    [JsonPropertyName("thunder"), XmlElement("thunder")]
    public bool? Thunder
    {
        get;
        init;
    }

    /// <summary>
    /// Tornado flag indicating the presence of a tornado.
    /// </summary>
    [JsonPropertyName("tornado"), XmlElement("tornado")]
    public bool? Tornado
    {
        get;
        init;
    }

    /// <summary>
    /// Visibility in meters.
    /// </summary>
    [JsonPropertyName("visibility"), XmlElement("visibility")]
    public decimal? Visibility
    {
        get;
        init;
    }

    /// <summary>
    /// Wind direction in degrees.
    /// </summary>
    [JsonPropertyName("windDirection"), XmlElement("windDirection")]
    public decimal? WindDirection
    {
        get;
        init;
    }

    /// <summary>
    /// Wind gust speed in meters per second.
    /// </summary>
    [JsonPropertyName("windGust"), XmlElement("windGust")]
    public decimal? WindGust
    {
        get;
        init;
    }

    /// <summary>
    /// Wind speed in meters per second.
    /// </summary>
    [JsonPropertyName("windSpeed"), XmlElement("windSpeed")]
    public decimal? WindSpeed
    {
        get;
        init;
    }

    /// <summary>
    /// Air vapor pressure in hectopascals.
    /// </summary>
    [JsonPropertyName("airVaporPressure"), XmlElement("airVaporPressure")]
    public decimal? AirVaporPressure
    {
        get;
        init;
    }

    /// <summary>
    /// Barometric pressure in hectopascals.
    /// </summary>
    [JsonPropertyName("barometricPressure"), XmlElement("barometricPressure")]
    public decimal? BarometricPressure
    {
        get;
        init;
    }

    /// <summary>
    /// Clearness index for direct beam radiation in percentage.
    /// </summary>
    [JsonPropertyName("clearnessIndexForDirectBeamRadiation"), XmlElement("clearnessIndexForDirectBeamRadiation")]
    public decimal? ClearnessIndexForDirectBeamRadiation
    {
        get;
        init;
    }

    /// <summary>
    /// Equation of time in minutes.
    /// </summary>
    [JsonPropertyName("equationOfTime"), XmlElement("equationOfTime")]
    public decimal? EquationOfTime
    {
        get;
        init;
    }

    /// <summary>
    /// Estimated shortwave radiation in watts per square meter.
    /// </summary>
    [JsonPropertyName("estimatedShortwaveRadiation"), XmlElement("estimatedShortwaveRadiation")]
    public decimal? EstimatedShortwaveRadiation
    {
        get;
        init;
    }

    /// <summary>
    /// Extraterrestrial radiation in watts per square meter.
    /// </summary>
    [JsonPropertyName("extraterrestrialRadiation"), XmlElement("extraterrestrialRadiation")]
    public decimal? ExtraterrestrialRadiation
    {
        get;
        init;
    }

    /// <summary>
    /// Inverse relative distance between the earth and the sun in percentage.
    /// </summary>
    [JsonPropertyName("inverseRelativeDistance"), XmlElement("inverseRelativeDistance")]
    public decimal? InverseRelativeDistance
    {
        get;
        init;
    }

    /// <summary>
    /// Precipitable water in the atmosphere in millimeters.
    /// </summary>
    [JsonPropertyName("precipitableWaterInAtmosphere"), XmlElement("precipitableWaterInAtmosphere")]
    public decimal? PrecipitableWaterInAtmosphere
    {
        get;
        init;
    }

    /// <summary>
    /// Solar declination in degrees.
    /// </summary>
    [JsonPropertyName("solarDeclination"), XmlElement("solarDeclination")]
    public decimal? SolarDeclination
    {
        get;
        init;
    }

    /// <summary>
    /// Solar zenith angle in degrees.
    /// </summary>
    [JsonPropertyName("solarZenithAngle"), XmlElement("solarZenithAngle")]
    public decimal? SolarZenithAngle
    {
        get;
        init;
    }

    /// <summary>
    /// Time of solar noon in minutes.
    /// </summary>
    [JsonPropertyName("timeOfSolarNoon"), XmlElement("timeOfSolarNoon")]
    public decimal? TimeOfSolarNoon
    {
        get;
        init;
    }

    /// <summary>
    /// Transmissivity index for diffuse radiation in percentage.
    /// </summary>
    [JsonPropertyName("transmissivityIndexForDiffuseRadiation"), XmlElement("transmissivityIndexForDiffuseRadiation")]
    public decimal? TransmissivityIndexForDiffuseRadiation
    {
        get;
        init;
    }

    /// <inheritdoc/>
    /// <exception cref="ArgumentNullException"/>
    /// <exception cref="InvalidOperationException"/>
    /// <exception cref="IOException"/>
    public override void ToJson(Utf8JsonWriter writer)
    {
        // The base class writes the shared fields first. This method writes only properties and
        // does not open or close a JSON object, so the caller owns the surrounding object.
        base.ToJson(writer);

        // Nullable values are handed to the Safe* helpers unchanged. These keys must stay
        // identical to those read by the JSON constructor.
        writer.SafeWriteInt32("genSetToBattery", GenSetToBattery);
        writer.SafeWriteDecimal("genSetToBatteryCost", GenSetToBatteryCost);
        writer.SafeWriteInt32("genSetToLoad", GenSetToLoad);
        writer.SafeWriteDecimal("genSetToLoadCost", GenSetToLoadCost);
        writer.SafeWriteInt32("genSetUsage", GenSetUsage);
        writer.SafeWriteDecimal("genSetUsageCost", GenSetUsageCost);
        writer.SafeWriteInt32("gridExport", GridExport);
        writer.SafeWriteDecimal("gridExportRevenues", GridExportRevenues);
        // Writes the enum through the generic enum helper. The JSON constructor reads it back with
        // OnOffStatusJsonSerializer, so both sides must use the same representation.
        writer.SafeWriteEnum("gridOnOffStatus", GridOnOffStatus);
        writer.SafeWriteInt32("gridToBattery", GridToBattery);
        writer.SafeWriteDecimal("gridToBatteryCost", GridToBatteryCost);
        writer.SafeWriteInt32("gridToLoad", GridToLoad);
        writer.SafeWriteDecimal("gridToLoadCost", GridToLoadCost);
        writer.SafeWriteInt32("gridTotal", GridTotal);
        writer.SafeWriteDecimal("gridTotalCost", GridTotalCost);
        writer.SafeWriteInt32("load", Load);
        writer.SafeWriteInt32("pvAvailableEnergy", PvAvailableEnergy);
        writer.SafeWriteInt32("pvExcessGeneration", PvExcessGeneration);
        writer.SafeWriteInt32("pvGeneration", PvGeneration);
        writer.SafeWriteInt32("pvToBattery", PvToBattery);
        writer.SafeWriteInt32("pvToLoad", PvToLoad);
        writer.SafeWriteInt32("windAvailableEnergy", WindAvailableEnergy);
        writer.SafeWriteInt32("windExcessGeneration", WindExcessGeneration);
        writer.SafeWriteInt32("windGeneration", WindGeneration);
        writer.SafeWriteInt32("windToBattery", WindToBattery);
        writer.SafeWriteInt32("windToLoad", WindToLoad);
        writer.SafeWriteDecimal("accumulatedPrecipitation", AccumulatedPrecipitation);
        writer.SafeWriteDecimal("cloudCover", CloudCover);
        writer.SafeWriteDecimal("dewPoint", DewPoint);
        writer.SafeWriteDecimal("feelsLike", FeelsLike);
        writer.SafeWriteBoolean("fog", Fog);
        writer.SafeWriteBoolean("hail", Hail);
        writer.SafeWriteDecimal("pressure", Pressure);
        writer.SafeWriteBoolean("rain", Rain);
        writer.SafeWriteDecimal("relativeHumidity", RelativeHumidity);
        writer.SafeWriteBoolean("snow", Snow);
        writer.SafeWriteDecimal("temperature", Temperature);
        writer.SafeWriteBoolean("thunder", Thunder);
        writer.SafeWriteBoolean("tornado", Tornado);
        writer.SafeWriteDecimal("visibility", Visibility);
        writer.SafeWriteDecimal("windDirection", WindDirection);
        writer.SafeWriteDecimal("windGust", WindGust);
        writer.SafeWriteDecimal("windSpeed", WindSpeed);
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

    /// <inheritdoc/>
    /// <exception cref="System.Net.WebException"/>
    /// <exception cref="System.IO.IOException"/>
    /// <exception cref="InvalidOperationException"/>
    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // Always write the start element first
        await writer.WriteStartElementAsync(null, "SiteDataPoint", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);

        // Write XML attributes
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);

        // Write child elements
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);

        // Close the element
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// Writes specified XML child elements to the writer.
    /// </summary>
    /// <param name="writer"> The XMLWriter object that is used to write this object.</param>
    /// <returns> A task that represents the asynchronous write operation.</returns>
    /// <exception cref="System.IO.IOException"/>
    /// <exception cref="System.Net.WebException"/>
    public override async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        // Base child elements are written before the site-specific ones, which fixes their order
        // in the output document. Both the shared writer and ToXmlAsync rely on this method
        // writing only child elements and never the enclosing SiteDataPoint element.
        await base.WriteXmlElementsAsync(writer).ConfigureAwait(false);

        // Prefix and namespace are passed as null for every child element, so they rely on the
        // namespace already established by the enclosing element. These element names must match
        // those read by the XML constructor.
        await writer.SafeWriteInt32ToElementAsync("genSetToBattery", null, null, GenSetToBattery).ConfigureAwait(false);
        await writer.SafeWriteDecimalToElementAsync("genSetToBatteryCost", null, null, GenSetToBatteryCost).ConfigureAwait(false);
        await writer.SafeWriteInt32ToElementAsync("genSetToLoad", null, null, GenSetToLoad).ConfigureAwait(false);
        await writer.SafeWriteDecimalToElementAsync("genSetToLoadCost", null, null, GenSetToLoadCost).ConfigureAwait(false);
        await writer.SafeWriteInt32ToElementAsync("genSetUsage", null, null, GenSetUsage).ConfigureAwait(false);
        await writer.SafeWriteDecimalToElementAsync("genSetUsageCost", null, null, GenSetUsageCost).ConfigureAwait(false);
        await writer.SafeWriteInt32ToElementAsync("gridExport", null, null, GridExport).ConfigureAwait(false);
        await writer.SafeWriteDecimalToElementAsync("gridExportRevenues", null, null, GridExportRevenues).ConfigureAwait(false);
        // Grid status is written through the generic enum helper and read back through
        // OnOffStatusXmlSerializer, so their text forms must agree.
        await writer.SafeWriteEnumToElementAsync("gridOnOffStatus", null, null, GridOnOffStatus).ConfigureAwait(false);
        await writer.SafeWriteInt32ToElementAsync("gridToBattery", null, null, GridToBattery).ConfigureAwait(false);
        await writer.SafeWriteDecimalToElementAsync("gridToBatteryCost", null, null, GridToBatteryCost).ConfigureAwait(false);
        await writer.SafeWriteInt32ToElementAsync("gridToLoad", null, null, GridToLoad).ConfigureAwait(false);
        await writer.SafeWriteDecimalToElementAsync("gridToLoadCost", null, null, GridToLoadCost).ConfigureAwait(false);
        await writer.SafeWriteInt32ToElementAsync("gridTotal", null, null, GridTotal).ConfigureAwait(false);
        await writer.SafeWriteDecimalToElementAsync("gridTotalCost", null, null, GridTotalCost).ConfigureAwait(false);
        await writer.SafeWriteInt32ToElementAsync("load", null, null, Load).ConfigureAwait(false);
        await writer.SafeWriteInt32ToElementAsync("pvAvailableEnergy", null, null, PvAvailableEnergy).ConfigureAwait(false);
        await writer.SafeWriteInt32ToElementAsync("pvExcessGeneration", null, null, PvExcessGeneration).ConfigureAwait(false);
        await writer.SafeWriteInt32ToElementAsync("pvGeneration", null, null, PvGeneration).ConfigureAwait(false);
        await writer.SafeWriteInt32ToElementAsync("pvToBattery", null, null, PvToBattery).ConfigureAwait(false);
        await writer.SafeWriteInt32ToElementAsync("pvToLoad", null, null, PvToLoad).ConfigureAwait(false);
        await writer.SafeWriteInt32ToElementAsync("windAvailableEnergy", null, null, WindAvailableEnergy).ConfigureAwait(false);
        await writer.SafeWriteInt32ToElementAsync("windExcessGeneration", null, null, WindExcessGeneration).ConfigureAwait(false);
        await writer.SafeWriteInt32ToElementAsync("windGeneration", null, null, WindGeneration).ConfigureAwait(false);
        await writer.SafeWriteInt32ToElementAsync("windToBattery", null, null, WindToBattery).ConfigureAwait(false);
        await writer.SafeWriteInt32ToElementAsync("windToLoad", null, null, WindToLoad).ConfigureAwait(false);
        await writer.SafeWriteDecimalToElementAsync("accumulatedPrecipitation", null, null, AccumulatedPrecipitation).ConfigureAwait(false);
        await writer.SafeWriteDecimalToElementAsync("cloudCover", null, null, CloudCover).ConfigureAwait(false);
        await writer.SafeWriteDecimalToElementAsync("dewPoint", null, null, DewPoint).ConfigureAwait(false);
        await writer.SafeWriteDecimalToElementAsync("feelsLike", null, null, FeelsLike).ConfigureAwait(false);
        await writer.SafeWriteBooleanToElementAsync("fog", null, null, Fog).ConfigureAwait(false);
        await writer.SafeWriteBooleanToElementAsync("hail", null, null, Hail).ConfigureAwait(false);
        await writer.SafeWriteDecimalToElementAsync("pressure", null, null, Pressure).ConfigureAwait(false);
        await writer.SafeWriteBooleanToElementAsync("rain", null, null, Rain).ConfigureAwait(false);
        await writer.SafeWriteDecimalToElementAsync("relativeHumidity", null, null, RelativeHumidity).ConfigureAwait(false);
        await writer.SafeWriteBooleanToElementAsync("snow", null, null, Snow).ConfigureAwait(false);
        await writer.SafeWriteDecimalToElementAsync("temperature", null, null, Temperature).ConfigureAwait(false);
        await writer.SafeWriteBooleanToElementAsync("thunder", null, null, Thunder).ConfigureAwait(false);
        await writer.SafeWriteBooleanToElementAsync("tornado", null, null, Tornado).ConfigureAwait(false);
        await writer.SafeWriteDecimalToElementAsync("visibility", null, null, Visibility).ConfigureAwait(false);
        await writer.SafeWriteDecimalToElementAsync("windDirection", null, null, WindDirection).ConfigureAwait(false);
        await writer.SafeWriteDecimalToElementAsync("windGust", null, null, WindGust).ConfigureAwait(false);
        await writer.SafeWriteDecimalToElementAsync("windSpeed", null, null, WindSpeed).ConfigureAwait(false);
        await writer.SafeWriteDecimalToElementAsync("airVaporPressure", null, null, AirVaporPressure).ConfigureAwait(false);
        await writer.SafeWriteDecimalToElementAsync("barometricPressure", null, null, BarometricPressure).ConfigureAwait(false);
        await writer.SafeWriteDecimalToElementAsync("clearnessIndexForDirectBeamRadiation", null, null, ClearnessIndexForDirectBeamRadiation).ConfigureAwait(false);
        await writer.SafeWriteDecimalToElementAsync("equationOfTime", null, null, EquationOfTime).ConfigureAwait(false);
        await writer.SafeWriteDecimalToElementAsync("estimatedShortwaveRadiation", null, null, EstimatedShortwaveRadiation).ConfigureAwait(false);
        await writer.SafeWriteDecimalToElementAsync("extraterrestrialRadiation", null, null, ExtraterrestrialRadiation).ConfigureAwait(false);
        await writer.SafeWriteDecimalToElementAsync("inverseRelativeDistance", null, null, InverseRelativeDistance).ConfigureAwait(false);
        await writer.SafeWriteDecimalToElementAsync("precipitableWaterInAtmosphere", null, null, PrecipitableWaterInAtmosphere).ConfigureAwait(false);
        await writer.SafeWriteDecimalToElementAsync("solarDeclination", null, null, SolarDeclination).ConfigureAwait(false);
        await writer.SafeWriteDecimalToElementAsync("solarZenithAngle", null, null, SolarZenithAngle).ConfigureAwait(false);
        await writer.SafeWriteDecimalToElementAsync("timeOfSolarNoon", null, null, TimeOfSolarNoon).ConfigureAwait(false);
        await writer.SafeWriteDecimalToElementAsync("transmissivityIndexForDiffuseRadiation", null, null, TransmissivityIndexForDiffuseRadiation).ConfigureAwait(false);
    }
}

/*
 * Holds an immutable weather-station actor record that can be built from constructor arguments, a
 * JSON element or an XML element, and written back out as JSON or XML. Each reader and writer
 * handles the VirtualActor base fields first, then the ten station properties declared here.
 * Equality and hashing combine the base result with structural tuple comparisons over the scalar
 * fields and sequence comparisons over the two list properties. The two static classes expose the
 * reading constructors as extension methods. The XML one supplies an "ns" prefix and a namespace
 * manager bound to the 2030.5 URN when the caller passes none.
 */
using System.Text;
using System.Xml;
using System.Collections;
using System.Collections.Immutable;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml.Serialization;
using Torrinix.Graph;
using Torrinix.GeoEncoding;
using Torrinix.GeoEncoding.Azure;
using Torrinix.Graph.Vertices;
using Torrinix.Text.Json;
namespace Torrinix.Actors.Weather.WeatherStation;

/// <summary>
/// The type name and namespace here are the same ones ToXmlAsync writes for the start element, so
/// attribute-driven XML and the hand-written XML name the element alike.
/// </summary>
[XmlType(TypeName = "WeatherStation", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record WeatherStation
    : VirtualActor, IWeatherStation
{
    /// <summary>
    /// Only id, location, name, ownerId and stationId are required; the rest default to null. The
    /// elevation and geocodePoints sequences are copied into immutable arrays, so later changes to
    /// the caller's collections do not show through. A null sequence stays null rather than
    /// becoming an empty list.
    /// </summary>
    public WeatherStation
        (
            Guid id,
            IGeometry location,
            String name,
            Guid ownerId,
            String stationId,
            IAddress? address = null,
            String? description = null,
            IEnumerable<Int32>? elevation = null,
            String? entityType = null,
            String? forecastDataFile = null,
            IEnumerable<IGeometry>? geocodePoints = null,
            IEnumerable<String>?  hashTags = null,
            Boolean? isRemoved = null,
            Int64? lastUpdateDate = null,
            DateTimeOffset? removedDate = null,
            IRoleScopes? roleScopes = null,
            String? schedule = null,
            Boolean? useMockData = null
        )
        : base(id, name, ownerId, description, hashTags, isRemoved, removedDate, roleScopes)
    {
        ForecastDataFile        = forecastDataFile;
        LastUpdateDate          = lastUpdateDate;
        Schedule                = schedule;
        StationId               = stationId;
        UseMockData             = useMockData;
        Address                 = address;
        Elevation               = elevation?.ToImmutableArray();
        EntityType              = entityType;
        GeocodePoints           = geocodePoints?.ToImmutableArray();
        Location                = location;
    }

    /// <summary>
    /// The base constructor reads the shared actor fields from the same element before this body
    /// runs. Only stationId and location use the non-Try readers, matching their non-nullable
    /// property types. Every other property uses a Try reader and can end up null.
    /// </summary>
    internal WeatherStation(JsonElement json)
        : base(json)
    {
        Address                 = AddressJsonSerializer.TryGetAddress(json, "address");
        Elevation               = json.TryGetInt32Array("elevation");
        EntityType              = json.TryGetString("entityType");
        ForecastDataFile        = json.TryGetString("forecastDataFile");
        GeocodePoints           = GeometryJsonSerializer.TryGetGeometryArray(json, "geocodePoints");
        LastUpdateDate          = json.TryGetInt64("lastUpdateDate");
        Location                = GeometryJsonSerializer.GetGeometry(json, "location");
        Schedule                = json.TryGetString("schedule");
        StationId               = json.GetString("stationId");
        UseMockData             = json.TryGetBoolean("useMockData");
    }

    /// <summary>
    /// The scalar elements are looked up under defaultPrefix. The address, geocode point and
    /// location lookups pass an empty prefix string to their own serializers together with the same
    /// namespace manager.
    /// </summary>
    internal WeatherStation(XmlElement xmlElement, String defaultPrefix, XmlNamespaceManager nsmgr)
        : base(xmlElement, defaultPrefix, nsmgr)
    {
        Address                 = AddressXmlSerializer.TryGetAddressFromElement(xmlElement, "address", "", nsmgr);
        Elevation               = xmlElement.TryGetInt32ArrayFromElement("elevation", defaultPrefix, nsmgr);
        EntityType              = xmlElement.TryGetStringFromElement("entityType", defaultPrefix, nsmgr);
        ForecastDataFile        = xmlElement.TryGetStringFromElement("forecastDataFile", defaultPrefix, nsmgr);
        GeocodePoints           = GeometryXmlSerializer.TryGetGeometryArrayFromElement(xmlElement, "geocodePoints", "", nsmgr);
        LastUpdateDate          = xmlElement.TryGetInt64FromElement("lastUpdateDate", defaultPrefix, nsmgr);
        Location                = GeometryXmlSerializer.GetGeometryFromElement(xmlElement, "location", "", nsmgr);
        Schedule                = xmlElement.TryGetStringFromElement("schedule", defaultPrefix, nsmgr);
        StationId               = xmlElement.GetStringFromElement("stationId", defaultPrefix, nsmgr);
        UseMockData             = xmlElement.TryGetBooleanFromElement("useMockData", defaultPrefix, nsmgr);
    }

    /// <summary>
    /// Appends the station properties after whatever the base wrote, and opens or closes no JSON
    /// object itself, so the caller owns the surrounding object. The plain WriteString and
    /// WriteObject calls are used only for the two non-nullable properties, stationId and location.
    /// </summary>
    public override void ToJson(Utf8JsonWriter? writer)
    {
        base.ToJson(writer);
        writer.SafeWriteString("forecastDataFile", ForecastDataFile);
        writer.SafeWriteInt64("lastUpdateDate", LastUpdateDate);
        writer.SafeWriteString("schedule", Schedule);
        writer.WriteString("stationId", StationId);
        writer.SafeWriteBoolean("useMockData", UseMockData);
        writer.SafeWriteObject("address", Address);
        writer.SafeWriteInt32Array("elevation", Elevation);
        writer.SafeWriteString("entityType", EntityType);
        writer.SafeWriteObjectArray("geocodePoints", GeocodePoints);
        writer.WriteObject("location", Location);
    }
    /// <summary>
    /// The order matters. XmlWriter accepts attributes only before any child content of the current
    /// element, so WriteXmlAttributesAsync must run before WriteXmlElementsAsync, and both must sit
    /// between the start and end element calls.
    /// </summary>
    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        await writer
        .WriteStartElementAsync(null, "WeatherStation", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await this
        .WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await this
        .WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer
        .WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// Base elements are written first, then this record's elements in the same order ToJson uses.
    /// Passing null for prefix and namespace leaves those choices to the helper methods.
    /// </summary>
    public override async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        await base
        .WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer
        .SafeWriteStringToElementAsync("forecastDataFile", null, null, ForecastDataFile).ConfigureAwait(false);
        await writer
        .SafeWriteInt64ToElementAsync("lastUpdateDate", null, null, LastUpdateDate).ConfigureAwait(false);
        await writer
        .SafeWriteStringToElementAsync("schedule", null, null, Schedule).ConfigureAwait(false);
        await writer
        .WriteStringToElementAsync("stationId", null, null, StationId).ConfigureAwait(false);
        await writer
        .SafeWriteBooleanToElementAsync("useMockData", null, null, UseMockData).ConfigureAwait(false);
        await writer
        .SafeWriteObjectToElementAsync("address", null, null, Address).ConfigureAwait(false);
        await writer
        .SafeWriteInt32ArrayToElementAsync("elevation", null, null, Elevation).ConfigureAwait(false);
        await writer
        .SafeWriteStringToElementAsync("entityType", null, null, EntityType).ConfigureAwait(false);
        await writer
        .SafeWriteObjectArrayToElementAsync("geocodePoints", null, null, GeocodePoints).ConfigureAwait(false);
        await writer
        .WriteObjectToElementAsync("location", null, null, Location).ConfigureAwait(false);
    }

    /// <summary>
    /// The value is a fixed per-type path string. It is mapped to "pk" for XML and JSON, and it
    /// takes part in both Equals and GetHashCode.
    /// </summary>
    [XmlElement("pk"), JsonPropertyName("pk")]
    public override String Type => "Actors/Weather/WeatherStation/WeatherStation";

    [XmlElement("forecastDataFile"), JsonPropertyName("forecastDataFile")]
    public String? ForecastDataFile { get; init; }

    [XmlElement("lastUpdateDate"), JsonPropertyName("lastUpdateDate")]
    public Int64? LastUpdateDate { get; init; }

    [XmlElement("schedule"), JsonPropertyName("schedule")]
    public String? Schedule { get; init; }

    [XmlElement("stationId"), JsonPropertyName("stationId")]
    public String StationId { get; init; }

    [XmlElement("useMockData"), JsonPropertyName("useMockData")]
    public Boolean? UseMockData { get; init; }

    [XmlElement("address"), JsonPropertyName("address")]
    public IAddress? Address { get; init; }

    [XmlElement("elevation"), JsonPropertyName("elevation")]
    public IReadOnlyList<Int32>? Elevation { get; init; }

    [XmlElement("entityType"), JsonPropertyName("entityType")]
    public String? EntityType { get; init; }

    [XmlElement("geocodePoints"), JsonPropertyName("geocodePoints")]
    public IReadOnlyList<IGeometry>? GeocodePoints { get; init; }

    [XmlElement("location"), JsonPropertyName("location")]
    public IGeometry  Location { get; init; }

    /// <summary>
    /// Fields are split into a seven-item and a two-item tuple, each compared with the structural
    /// equality comparer. The two lists are compared element by element, not by reference. For
    /// example, two stations whose Elevation arrays are built separately but both hold 10, 20 count
    /// as equal when everything else matches.
    /// </summary>
    public Boolean Equals(WeatherStation? other) =>
        other is not null
        &&
         base.Equals(other) &&
         ((IStructuralEquatable)(Type, ForecastDataFile, LastUpdateDate, Schedule, StationId, UseMockData, Address))
        .Equals((other.Type, other.ForecastDataFile, other.LastUpdateDate, other.Schedule, other.StationId, other.UseMockData, other.Address), StructuralComparisons.StructuralEqualityComparer)
        &&
         ((IStructuralEquatable)(EntityType, Location))
        .Equals((other.EntityType, other.Location), StructuralComparisons.StructuralEqualityComparer)
        &&
        Elevation.AreSequenceEqual(other.Elevation) &&
        GeocodePoints.AreSequenceEqual(other.GeocodePoints);

    /// <summary>
    /// Each added term uses the same field group that Equals compares, so records that Equals
    /// treats as equal also get equal terms. The base hash is scaled by 0x1000193 (16777619); a
    /// base hash of 1 contributes 16777619 before the other terms are added. Int32 arithmetic wraps
    /// silently in the default unchecked context.
    /// </summary>
    public override Int32 GetHashCode() =>
        base.GetHashCode() * (Int32)0x1000193
        +
        ((IStructuralEquatable)(Type, ForecastDataFile, LastUpdateDate, Schedule, StationId, UseMockData, Address)).GetHashCode(StructuralComparisons.StructuralEqualityComparer)
        +
        ((IStructuralEquatable)(EntityType, Location)).GetHashCode(StructuralComparisons.StructuralEqualityComparer)
        +
        Elevation.GetSequentalHashCode() +
        GeocodePoints.GetSequentalHashCode();

    /// <summary>
    /// Builds the same "WeatherStation { ... }" shape a compiler-generated record ToString gives.
    /// The trailing space is added only when PrintMembers returns true, which this override does on
    /// every path.
    /// </summary>
    public override String ToString()
    {
        var builder = new StringBuilder();
        builder.Append("WeatherStation");
        builder.Append(" { ");
        if (PrintMembers(builder)) {
            builder.Append(' ');
        }
        builder.Append('}');
        return builder.ToString();
    }

    /// <summary>
    /// A comma separator is added only when the base printed something, so no leading comma
    /// appears. Nullable LastUpdateDate and UseMockData print as an empty string when they have no
    /// value, and a null reference appended as Object prints nothing. The lists print through the
    /// list object's own ToString, not item by item.
    /// </summary>
    protected override Boolean PrintMembers(StringBuilder builder)
    {
        if (base.PrintMembers(builder))
        {
            builder.Append(", ");
        }
        builder.Append("ForecastDataFile = ");
        builder.Append((Object?)ForecastDataFile);
        builder.Append(", LastUpdateDate = ");
        builder.Append(LastUpdateDate.ToString());
        builder.Append(", Schedule = ");
        builder.Append((Object?)Schedule);
        builder.Append(", StationId = ");
        builder.Append((Object?)StationId);
        builder.Append(", UseMockData = ");
        builder.Append(UseMockData.ToString());
        builder.Append(", Address = ");
        builder.Append((Object?)Address);
        builder.Append(", Elevation = ");
        builder.Append((Object?)Elevation);
        builder.Append(", EntityType = ");
        builder.Append((Object?)EntityType);
        builder.Append(", GeocodePoints = ");
        builder.Append((Object?)GeocodePoints);
        builder.Append(", Location = ");
        builder.Append((Object?)Location);
        return true;
    }
    /// <summary>
    /// This is the copy constructor behind `with` expressions. It copies references, so the copy
    /// shares the same Address, Location and list instances as the original rather than cloning
    /// them.
    /// </summary>
    private WeatherStation(WeatherStation original)
        : base(original)
    {
        ForecastDataFile            = original.ForecastDataFile;
        LastUpdateDate              = original.LastUpdateDate;
        Schedule                    = original.Schedule;
        StationId                   = original.StationId;
        UseMockData                 = original.UseMockData;
        Address                     = original.Address;
        Elevation                   = original.Elevation;
        EntityType                  = original.EntityType;
        GeocodePoints               = original.GeocodePoints;
        Location                    = original.Location;
    }
}

/// <summary>
/// Each method routes to the internal JSON constructor. The property-name overloads leave the
/// property lookup to the GetObject, TryGetObject and array helpers. The static lambdas capture no
/// state.
/// </summary>
public static class WeatherStationJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static WeatherStation GetWeatherStation(this JsonElement element) => new WeatherStation(element);
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static WeatherStation GetWeatherStation(this JsonElement element, String propertyName) =>
        element.GetObject(propertyName, static element => new WeatherStation(element));
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static WeatherStation? TryGetWeatherStation(this JsonElement element, String propertyName) =>
        element.TryGetObject<WeatherStation>(propertyName, static element => new WeatherStation(element));
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<WeatherStation> GetWeatherStationArray(this JsonElement element) =>
        element.GetObjectArray(static element => new WeatherStation(element));
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<WeatherStation> GetWeatherStationArray(this JsonElement element, String propertyName) =>
        element.GetObjectArray(propertyName, static element => new WeatherStation(element));
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<WeatherStation>? TryGetWeatherStationArray(this JsonElement element, String propertyName) =>
        element.TryGetObjectArray(propertyName, static element => new WeatherStation(element));
    /// <summary>
    /// Builds a WeatherStationController from the element; it is internal, so only code in this
    /// assembly can call it.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    internal static WeatherStationController GetWeatherStationController(this JsonElement element) => new WeatherStationController(element);
}

/// <summary>
/// Every overload falls back to the "ns" prefix and a namespace manager that maps "ns" to the
/// 2030.5 URN when the caller supplies none. That matches the namespace ToXmlAsync writes, so XML
/// written by this record can be read back with no extra setup.
/// </summary>
public static class WeatherStationXmlSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static  WeatherStation GetWeatherStationFromElement(this XmlElement xmlElement, String? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => new WeatherStation(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
    /// <summary>
    /// The single-element overload above is passed as the per-element factory. The lookup helper
    /// locates the named child element and then parses it through the same constructor path as a
    /// direct call.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static  WeatherStation GetWeatherStationFromElement(this XmlElement xmlElement, String propertyName, String? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
        xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetWeatherStationFromElement);
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static  WeatherStation? TryGetWeatherStationFromElement(this XmlElement xmlElement, String propertyName, String? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
        xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetWeatherStationFromElement);
    /// <summary>
    /// The array variants share that factory, so every item in the list is parsed the same way as a
    /// single station.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static  IReadOnlyList<WeatherStation> GetWeatherStationArrayFromElement(this XmlElement xmlElement, String propertyName, String? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
        xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetWeatherStationFromElement);
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static  IReadOnlyList<WeatherStation>? TryGetWeatherStationArrayFromElement(this XmlElement xmlElement, String propertyName, String? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
        xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetWeatherStationFromElement);
}

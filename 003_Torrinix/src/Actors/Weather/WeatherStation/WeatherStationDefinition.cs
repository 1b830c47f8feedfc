/*
 * Defines an immutable record describing a weather station actor and moves it to and from JSON and
 * XML. The record's public constructor takes values directly. Two internal constructors read the
 * same fields from a JsonElement or an XmlElement, and the two static classes at the end expose
 * those constructors as extension methods. ToJson and WriteXmlElementsAsync call the base record
 * first and then write this record's ten properties. Equality, hashing and printing are written
 * out by hand, and the two list properties go through AreSequenceEqual and GetSequentalHashCode
 * instead of the tuple comparer.
 */
using Torrinix.GeoEncoding.Azure;
using System.Collections.Immutable;
using System.Text.Json;
using System.Xml;
using Torrinix.GeoEncoding;
using System.Text.Json.Serialization;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;
using Torrinix.Text.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading.Tasks;

// ReSharper disable All
#pragma warning disable CS1591
#nullable enable

namespace Torrinix.Actors.Weather.WeatherStation
{
    /// <summary>
    /// A definition of a weather station object for various weather types
    /// </summary>
    [XmlType("WeatherStationDefinition", Namespace = "urn:ieee:std:2030.5:ns")]
    public sealed record WeatherStationDefinition : VirtualActorDefinition, IWeatherStationDefinition
    {
        /// <summary>
        /// Reports the concrete type that record equality checks; because the class is sealed, this
        /// is always WeatherStationDefinition.
        /// </summary>
        protected override Type EqualityContract => typeof(WeatherStationDefinition);
        /// <summary>
        /// Name, description, hashTags, isRemoved and removedDate are handed to the base record,
        /// and every other argument is stored here. Location and stationId are the only parameters
        /// without a default.
        /// </summary>
        public WeatherStationDefinition(IGeometry location, string name, string stationId, IAddress? address = null, string? description = null, IEnumerable<int>? elevation = null, string? entityType = null, string? forecastDataFile = null, IEnumerable<IGeometry>? geocodePoints = null, IEnumerable<string>? hashTags = null, bool? isRemoved = null, long? lastUpdateDate = null, DateTimeOffset? removedDate = null, string? schedule = null, bool? useMockData = null) : base(name, description, hashTags, isRemoved, removedDate)
        {
            ForecastDataFile = forecastDataFile;
            LastUpdateDate = lastUpdateDate;
            Schedule = schedule;
            StationId = stationId;
            UseMockData = useMockData;
            Address = address;
            // Both sequences are copied into immutable arrays, so later changes to the caller's
            // collections do not show through. A null argument stays null rather than becoming an
            // empty list.
            Elevation = elevation?.ToImmutableArray();
            EntityType = entityType;
            GeocodePoints = geocodePoints?.ToImmutableArray();
            Location = location;
        }

        /// <summary>
        /// The base record reads its own members from the same JSON object first. Location and
        /// stationId are read with Get methods, while the other eight properties use TryGet methods
        /// and may be left null. Properties are looked up by name, so the order of these reads does
        /// not have to match the order ToJson writes them in.
        /// </summary>
        internal WeatherStationDefinition(JsonElement json) : base(json)
        {
            Address = json.TryGetAddress("address");
            Elevation = json.TryGetInt32Array("elevation");
            EntityType = json.TryGetString("entityType");
            ForecastDataFile = json.TryGetString("forecastDataFile");
            GeocodePoints = json.TryGetGeometryArray("geocodePoints");
            LastUpdateDate = json.TryGetInt64("lastUpdateDate");
            Location = json.GetGeometry("location");
            Schedule = json.TryGetString("schedule");
            StationId = json.GetString("stationId");
            UseMockData = json.TryGetBoolean("useMockData");
        }

        /// <summary>
        /// The scalar elements are looked up with defaultPrefix. Address, geocodePoints and
        /// location pass an empty prefix instead, so changing either prefix changes which child
        /// elements are matched. As in the JSON constructor, only location and stationId use Get
        /// methods rather than TryGet.
        /// </summary>
        internal WeatherStationDefinition(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(xmlElement, defaultPrefix, nsmgr)
        {
            Address = xmlElement.TryGetAddressFromElement("address", "", nsmgr);
            Elevation = xmlElement.TryGetInt32ArrayFromElement("elevation", defaultPrefix, nsmgr);
            EntityType = xmlElement.TryGetStringFromElement("entityType", defaultPrefix, nsmgr);
            ForecastDataFile = xmlElement.TryGetStringFromElement("forecastDataFile", defaultPrefix, nsmgr);
            GeocodePoints = xmlElement.TryGetGeometryArrayFromElement("geocodePoints", "", nsmgr);
            LastUpdateDate = xmlElement.TryGetInt64FromElement("lastUpdateDate", defaultPrefix, nsmgr);
            Location = xmlElement.GetGeometryFromElement("location", "", nsmgr);
            Schedule = xmlElement.TryGetStringFromElement("schedule", defaultPrefix, nsmgr);
            StationId = xmlElement.GetStringFromElement("stationId", defaultPrefix, nsmgr);
            UseMockData = xmlElement.TryGetBooleanFromElement("useMockData", defaultPrefix, nsmgr);
        }
        /// <summary>
        /// Writes the base record's properties first and then this record's properties into
        /// whatever JSON object the caller has opened. The Safe variants are used for the nullable
        /// properties. StationId and Location are the only ones written with the plain WriteString
        /// and WriteObject calls.
        /// </summary>
        public override void ToJson(Utf8JsonWriter writer)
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
        /// XmlWriter needs attributes to be written before any child content. For that reason
        /// WriteXmlAttributesAsync must run before WriteXmlElementsAsync, and both must run between
        /// the start and end element calls. The element is written in the urn:ieee:std:2030.5:ns
        /// namespace, matching the XmlType attribute on the record.
        /// </summary>
        public async override ValueTask ToXmlAsync(XmlWriter writer)
        {
            await writer.WriteStartElementAsync(null, "WeatherStationDefinition", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
            await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
            await WriteXmlElementsAsync(writer).ConfigureAwait(false);
            await writer.WriteEndElementAsync().ConfigureAwait(false);
        }
        /// <summary>
        /// Emits the base record's child elements before this record's, passing null for both
        /// prefix and namespace on each element. The order of elements here is fixed by these
        /// calls. The XML constructor finds elements by name rather than by position.
        /// </summary>
        public async override ValueTask WriteXmlElementsAsync(XmlWriter writer)
        {
            await base.WriteXmlElementsAsync(writer).ConfigureAwait(false);
            await writer.SafeWriteStringToElementAsync("forecastDataFile", null, null, ForecastDataFile).ConfigureAwait(false);
            await writer.SafeWriteInt64ToElementAsync("lastUpdateDate", null, null, LastUpdateDate).ConfigureAwait(false);
            await writer.SafeWriteStringToElementAsync("schedule", null, null, Schedule).ConfigureAwait(false);
            await writer.WriteStringToElementAsync("stationId", null, null, StationId).ConfigureAwait(false);
            await writer.SafeWriteBooleanToElementAsync("useMockData", null, null, UseMockData).ConfigureAwait(false);
            await writer.SafeWriteObjectToElementAsync("address", null, null, Address).ConfigureAwait(false);
            await writer.SafeWriteInt32ArrayToElementAsync("elevation", null, null, Elevation).ConfigureAwait(false);
            await writer.SafeWriteStringToElementAsync("entityType", null, null, EntityType).ConfigureAwait(false);
            await writer.SafeWriteObjectArrayToElementAsync("geocodePoints", null, null, GeocodePoints).ConfigureAwait(false);
            await writer.WriteObjectToElementAsync("location", null, null, Location).ConfigureAwait(false);
        }
        /// <summary>
        /// Gets the forecast data point entity described by the forecast data file
        /// </summary>
        [JsonPropertyName("forecastDataFile")]
        [XmlElement("forecastDataFile")]
        public string? ForecastDataFile { get; init; }
        /// <summary>
        /// Gets the date time when the last weather report was obtained
        /// </summary>
        [JsonPropertyName("lastUpdateDate")]
        [XmlElement("lastUpdateDate")]
        public long? LastUpdateDate { get; init; }
        /// <summary>
        /// Gets a cron expression used to set the update schedule
        /// </summary>
        [JsonPropertyName("schedule")]
        [XmlElement("schedule")]
        public string? Schedule { get; init; }
        /// <summary>
        /// Gets the identification number of the weather station.
        /// </summary>
        [JsonPropertyName("stationId")]
        [XmlElement("stationId")]
        public string? StationId { get; init; }
        /// <summary>
        /// Gets a flag which indicates if mock data from the weather station is to be used
        /// </summary>
        [JsonPropertyName("useMockData")]
        [XmlElement("useMockData")]
        public bool? UseMockData { get; init; }
        /// <summary>
        /// Gets the address of the entity.
        /// </summary>
        [JsonPropertyName("address")]
        [XmlElement("address")]
        public IAddress? Address { get; init; }
        /// <summary>
        /// Gets a list of elevations for the entity
        /// </summary>
        [JsonPropertyName("elevation")]
        [XmlElement("elevation")]
        public IReadOnlyList<int>? Elevation { get; init; }
        /// <summary>
        /// Gets the type of entity defined by the defintion
        /// </summary>
        [JsonPropertyName("entityType")]
        [XmlElement("entityType")]
        public string? EntityType { get; init; }
        /// <summary>
        /// Gets a list of geocode points for the entity
        /// </summary>
        [JsonPropertyName("geocodePoints")]
        [XmlElement("geocodePoints")]
        public IReadOnlyList<IGeometry>? GeocodePoints { get; init; }
        /// <summary>
        /// Gets the selected or set location of the entity
        /// </summary>
        [JsonPropertyName("location")]
        [XmlElement("location")]
        public IGeometry Location { get; init; }
        /// <summary>
        /// Compares in stages that stop at the first mismatch: base members, then seven scalar
        /// properties as one value tuple, then Location in a one-element tuple, then the two lists.
        /// StructuralEqualityComparer lets tuple members that implement IStructuralEquatable be
        /// compared by content. For example, two records whose Elevation lists are separate
        /// instances both holding 10 and 20 reach the AreSequenceEqual call rather than being
        /// compared by list reference.
        /// </summary>
        public bool Equals(WeatherStationDefinition? other)
        {
            if (other is null) return false;
            WeatherStationDefinition definition = other;
            return base.Equals(definition) && ((IStructuralEquatable)(ForecastDataFile, LastUpdateDate, Schedule, StationId, UseMockData, Address, EntityType)).Equals((definition.ForecastDataFile, definition.LastUpdateDate, definition.Schedule, definition.StationId, definition.UseMockData, definition.Address, definition.EntityType), StructuralComparisons.StructuralEqualityComparer) && ((IStructuralEquatable)ValueTuple.Create(Location)).Equals(ValueTuple.Create(definition.Location), StructuralComparisons.StructuralEqualityComparer) && Elevation.AreSequenceEqual(definition.Elevation) && GeocodePoints.AreSequenceEqual(definition.GeocodePoints);
        }
        /// <summary>
        /// Combines the same members that Equals uses, so equal records should produce equal
        /// hashes. The base hash is multiplied by 16777619, and the other hashes are added to it.
        /// For example, a base hash of 2 contributes 33554438 before the others are added. Results
        /// that overflow wrap around in the default unchecked context.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode() * 16777619 + ((IStructuralEquatable)(ForecastDataFile, LastUpdateDate, Schedule, StationId, UseMockData, Address, EntityType)).GetHashCode(StructuralComparisons.StructuralEqualityComparer) + ((IStructuralEquatable)ValueTuple.Create(Location)).GetHashCode(StructuralComparisons.StructuralEqualityComparer) + Elevation.GetSequentalHashCode() + GeocodePoints.GetSequentalHashCode();
        }
        /// <summary>
        /// Builds text of the form "WeatherStationDefinition { members }". PrintMembers below
        /// always returns true, so the space before the closing brace is always added.
        /// </summary>
        public override string ToString()
        {
            System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
            stringBuilder.Append("WeatherStationDefinition");
            stringBuilder.Append(" { ");
            if (PrintMembers(stringBuilder)) stringBuilder.Append(' ');
            stringBuilder.Append('}');
            return stringBuilder.ToString();
        }
        /// <summary>
        /// A comma is added after the base members only when the base reports that it printed
        /// something. This keeps the output from starting with a stray separator. A null property
        /// appends nothing, which leaves the text after its "=" empty. The lists, address and
        /// geometry are appended through their own ToString.
        /// </summary>
        protected override bool PrintMembers(System.Text.StringBuilder builder)
        {
            if (base.PrintMembers(builder)) builder.Append(", ");
            builder.Append("ForecastDataFile = ");
            builder.Append(ForecastDataFile);
            builder.Append(", LastUpdateDate = ");
            builder.Append(LastUpdateDate);
            builder.Append(", Schedule = ");
            builder.Append(Schedule);
            builder.Append(", StationId = ");
            builder.Append(StationId);
            builder.Append(", UseMockData = ");
            builder.Append(UseMockData);
            builder.Append(", Address = ");
            builder.Append(Address);
            builder.Append(", Elevation = ");
            builder.Append(Elevation);
            builder.Append(", EntityType = ");
            builder.Append(EntityType);
            builder.Append(", GeocodePoints = ");
            builder.Append(GeocodePoints);
            builder.Append(", Location = ");
            builder.Append(Location);
            return true;
        }
        #region Copy Constructor
        /// <summary>
        /// Used when a with expression clones the record. Each property is copied by reference, so
        /// the original and the clone share the same list, address and geometry objects.
        /// </summary>
        private WeatherStationDefinition(WeatherStationDefinition original) : base(original)
        {
            ForecastDataFile = original.ForecastDataFile;
            LastUpdateDate = original.LastUpdateDate;
            Schedule = original.Schedule;
            StationId = original.StationId;
            UseMockData = original.UseMockData;
            Address = original.Address;
            Elevation = original.Elevation;
            EntityType = original.EntityType;
            GeocodePoints = original.GeocodePoints;
            Location = original.Location;
        }
        #endregion
    }
    /// <summary>
    /// Json serialization routines for the <see cref="WeatherStationDefinition"/> <see cref="Torrinix.Graph.IGraphSerializable"/>
    /// </summary>
    public static class WeatherStationDefinitionJsonSerializer
    {
        /// <summary>
        /// Wraps the internal JSON constructor. The overloads that follow pass this method as a
        /// delegate to the generic GetObject, TryGetObject and GetObjectArray helpers, which locate
        /// the property or array items.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static WeatherStationDefinition GetWeatherStationDefinition(this JsonElement element) => new WeatherStationDefinition(element);
        /// <summary>
        /// Reads the named property of element and builds the record from it through the overload
        /// above.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static WeatherStationDefinition GetWeatherStationDefinition(this JsonElement element, string propertyName) => element.GetObject(propertyName, GetWeatherStationDefinition);
        /// <summary>
        /// The Try form is declared to return null, while the Get forms return a non-null record or
        /// list.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static WeatherStationDefinition? TryGetWeatherStationDefinition(this JsonElement element, string propertyName) => element.TryGetObject(propertyName, GetWeatherStationDefinition);
        /// <summary>
        /// Builds one record per item of the JSON array held by element itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<WeatherStationDefinition> GetWeatherStationDefinitionArray(this JsonElement element) => element.GetObjectArray(GetWeatherStationDefinition);
        /// <summary>
        /// Builds one record per item of the array stored under propertyName.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<WeatherStationDefinition> GetWeatherStationDefinitionArray(this JsonElement element, string propertyName) => element.GetObjectArray(propertyName, GetWeatherStationDefinition);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<WeatherStationDefinition>? TryGetWeatherStationDefinitionArray(this JsonElement element, string propertyName) => element.TryGetObjectArray(propertyName, GetWeatherStationDefinition);
    }
    /// <summary>
    /// Xml serialization routines for the <see cref="WeatherStationDefinition"/> <see cref="Torrinix.Graph.IGraphSerializable"/>
    /// </summary>
    public static class WeatherStationDefinitionXmlSerializer
    {
        /// <summary>
        /// When the caller passes no prefix, "ns" is used. When no namespace manager is passed, one
        /// is created that maps "ns" to urn:ieee:std:2030.5:ns. These defaults matter because the
        /// XML constructor looks up the scalar child elements with this prefix.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static WeatherStationDefinition GetWeatherStationDefinitionFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => new WeatherStationDefinition(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
        /// <summary>
        /// Locates the named child element and passes the overload above as the delegate that
        /// builds the record. The same default prefix and namespace manager are applied.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static WeatherStationDefinition GetWeatherStationDefinitionFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetWeatherStationDefinitionFromElement);
        /// <summary>
        /// Same lookup as the Get form, but declared to return null instead of a record.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static WeatherStationDefinition? TryGetWeatherStationDefinitionFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetWeatherStationDefinitionFromElement);
        /// <summary>
        /// Builds one record per matching child element under propertyName, using the same defaults
        /// for prefix and namespace manager.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<WeatherStationDefinition> GetWeatherStationDefinitionArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetWeatherStationDefinitionFromElement);
        /// <summary>
        /// List form of the Try lookup, declared to return a nullable list.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<WeatherStationDefinition>? TryGetWeatherStationDefinitionArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetWeatherStationDefinitionFromElement);
    }
}

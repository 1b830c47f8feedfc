using System;
using System.Buffers;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Linq;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;

using Torrinix.Actors.Weather.WeatherProvider;
using Torrinix.Actors.Weather.WeatherProvider.Requests;
using Torrinix.Actors.Weather.WeatherProvider.Responses;
using Torrinix.Graph;
using Torrinix.Graph.Vertices;
using Torrinix.Telemetry;
using Torrinix.Text.Json;
#pragma warning disable 1591

namespace Torrinix.Actors.Weather.WeatherProvider
{
    [XmlTypeAttribute(Namespace="urn:ieee:std:2030.5:ns", TypeName="WeatherProvider")]
    public sealed record WeatherProvider : VirtualActor, IWeatherProvider
    {
        public WeatherProvider(

            int daysOfForecast, 

            Frequency frequency, 

            int frequencyValue, 

            Guid id, 

            string name, 

            Guid ownerId, 

            IEnumerable<WeatherParameter> parameters, 

            int reminderInMinutes, 

            int stationsPerQuery, 

            string?description = default, 

            IEnumerable<string>?hashTags = default, 

            bool?isRemoved = default, 

            DateTimeOffset?lastForecastDate = default, 

            DateTimeOffset?removedDate = default, 

            IRoleScopes?roleScopes = default, 

            bool?useMockData = default): 
        
            base (
                id,
                name,
                ownerId,
                description,
                hashTags,
                isRemoved,
                removedDate,
                roleScopes)
        {
            DaysOfForecast = daysOfForecast;

            Frequency = frequency;

            FrequencyValue = frequencyValue;

            LastForecastDate = lastForecastDate;

            Parameters = parameters.ToImmutableArray();

            ReminderInMinutes = reminderInMinutes;

            StationsPerQuery = stationsPerQuery;

            UseMockData = useMockData;

        }

        /// <summary>
        /// Data Constructor
        /// </summary>
        /// <param name="json">
        /// The serialized representation.
        /// </param>
        internal WeatherProvider(JsonElement json) :
            base(json)
        {
            DaysOfForecast = json.GetInt32("daysFc");

            Frequency = json.GetFrequency("freq");

            FrequencyValue = json.GetInt32("freqValue");

            LastForecastDate = json.TryGetDateTimeOffset("lastForecastDate");

            Parameters = json.GetWeatherParameterArray("parameters");

            ReminderInMinutes = json.GetInt32("reminder");

            StationsPerQuery = json.GetInt32("stationsPq");

            UseMockData = json.TryGetBoolean("useMockData");
        }

        /// <summary>
        /// XmlData Constructor
        /// </summary>
        /// <param name="xmlElement">
        /// The serialized representation.
        /// </param>
        internal WeatherProvider(
            XmlElement xmlElement,
            String defaultPrefix,
            XmlNamespaceManager nsmgr):
            base(
                xmlElement,
                defaultPrefix,
                nsmgr)
        {
            DaysOfForecast = xmlElement.GetInt32FromElement("daysFc", defaultPrefix, nsmgr);

            Frequency = xmlElement.GetFrequencyFromElement("freq", string.Empty, nsmgr);

            FrequencyValue = xmlElement.GetInt32FromElement("freqValue", defaultPrefix, nsmgr);

            LastForecastDate = xmlElement.TryGetDateTimeOffsetFromElement("lastForecastDate", defaultPrefix, nsmgr);

            Parameters = xmlElement.GetWeatherParameterArrayFromElement("parameters", string.Empty, nsmgr);

            ReminderInMinutes = xmlElement.GetInt32FromElement("reminder", defaultPrefix, nsmgr);

            StationsPerQuery = xmlElement.GetInt32FromElement("stationsPq", defaultPrefix, nsmgr);

            UseMockData = xmlElement.TryGetBooleanFromElement("useMockData", defaultPrefix, nsmgr);
        }

        public override void ToJson(Utf8JsonWriter writer)
        {
            base.ToJson(writer);

            writer.WriteInt32("daysFc", DaysOfForecast);

            writer.WriteStringEnum("freq", Frequency);

            writer.WriteInt32("freqValue", FrequencyValue);

            writer.SafeWriteDateTimeOffset("lastForecastDate", LastForecastDate);

            writer.WriteStringEnumArray("parameters", Parameters);

            writer.WriteInt32("reminder", ReminderInMinutes);

            writer.WriteInt32("stationsPq", StationsPerQuery);

            writer.SafeWriteBoolean("useMockData", UseMockData);

        }

        public override async ValueTask ToXmlAsync(XmlWriter writer) 
        {
            await writer.WriteStartElementAsync(default, "WeatherProvider", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);

            await WriteXmlAttributesAsync(writer)
                .ConfigureAwait(false);

            await WriteXmlElementsAsync(writer)
                .ConfigureAwait(false);
            
            await writer.WriteEndElementAsync()
                .ConfigureAwait(false);
        }

        public override async ValueTask WriteXmlElementsAsync(XmlWriter writer) 
        {
            await base.WriteXmlElementsAsync(writer)
                .ConfigureAwait(false);

            await writer.WriteInt32ToElementAsync("daysFc", default, default, DaysOfForecast)
                .ConfigureAwait(false);

            await writer.WriteStringEnumToElementAsync("freq", default, default, Frequency)
                .ConfigureAwait(false);

            await writer.WriteInt32ToElementAsync("freqValue", default, default, FrequencyValue)
                .ConfigureAwait(false);

            await writer.SafeWriteDateTimeOffsetToElementAsync("lastForecastDate", default, default, LastForecastDate)
                .ConfigureAwait(false);

            await writer.WriteStringEnumArrayToElementAsync("parameters", default, default, Parameters)
                .ConfigureAwait(false);

            await writer.WriteInt32ToElementAsync("reminder", default, default, ReminderInMinutes)
                .ConfigureAwait(false);

            await writer.WriteInt32ToElementAsync("stationsPq", default, default, StationsPerQuery)
                .ConfigureAwait(false);

            await writer.SafeWriteBooleanToElementAsync("useMockData", default, default, UseMockData)
                .ConfigureAwait(false);

        }

        [JsonPropertyName("pk")]
        [XmlElement("pk")]
        public override string Type => "Actors/Weather/WeatherProvider/WeatherProvider";

        [JsonPropertyName("daysFc")]
        [XmlElement("daysFc")]
        public int DaysOfForecast { get; init; }

        [JsonPropertyName("freq")]
        [XmlElement("freq")]
        public Frequency Frequency { get; init; }

        [JsonPropertyName("freqValue")]
        [XmlElement("freqValue")]
        public int FrequencyValue { get; init; }

        [JsonPropertyName("lastForecastDate")]
        [XmlElement("lastForecastDate")]
        public DateTimeOffset? LastForecastDate { get; init; }

        [JsonPropertyName("parameters")]
        [XmlElement("parameters")]
        public IReadOnlyList<WeatherParameter> Parameters { get; init; }

        [JsonPropertyName("reminder")]
        [XmlElement("reminder")]
        public int ReminderInMinutes { get; init; }

        [JsonPropertyName("stationsPq")]
        [XmlElement("stationsPq")]
        public int StationsPerQuery { get; init; }

        [JsonPropertyName("useMockData")]
        [XmlElement("useMockData")]
        public bool? UseMockData { get; init; }

        /// <summary>
        /// Determines whether the specified <see cref="WeatherProvider"/> is equal to the current <see cref="WeatherProvider"/>.
        /// </summary>
        /// <param name="other">The <see cref="WeatherProvider"/> to compare with the current <see cref="WeatherProvider"/>.</param>
        /// <returns><c>true</c> if the specified <see cref="WeatherProvider"/> is equal to the current
        /// <see cref="WeatherProvider"/>; otherwise, <c>false</c>.</returns>
        public bool Equals(WeatherProvider? other)
        {
            if (other is WeatherProvider o && 
                base.Equals(o) && 
                    (Type, 
                    DaysOfForecast,
    
                    Frequency,
    
                    FrequencyValue,
    
                    LastForecastDate,
    
                    ReminderInMinutes,
    
                    StationsPerQuery) ==
                    (o.Type,
                    o.DaysOfForecast,
    
                    o.Frequency,
    
                    o.FrequencyValue,
    
                    o.LastForecastDate,
    
                    o.ReminderInMinutes,
    
                    o.StationsPerQuery)           
    
                && (0,

                    UseMockData) == (0,

                    o.UseMockData)

                && Parameters.AreSequenceEqual(o.Parameters)                
                )
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Gets the hash code.
        /// </summary>
        /// <returns>System.Int32.</returns>
        /// <remarks>
        /// Combines vertex hashcode with weatherProviders hashcode
        /// </remarks>
        public override int GetHashCode()
        {
            return base.GetHashCode() * 16777619 + (
                Type, 
                DaysOfForecast,
    
                Frequency,
    
                FrequencyValue,
    
                LastForecastDate,
    
                ReminderInMinutes,
    
                StationsPerQuery) .GetHashCode() +  (0,

                UseMockData) .GetHashCode() +

                Parameters.GetSequentalHashCode();
        }

        /// <summary>
        /// Returns a <see cref="string" /> that represents this instance.
        /// </summary>
        /// <returns>A <see cref="string" /> that represents this instance.</returns>
        public override string ToString()
        {
            var builder = new StringBuilder();
            builder.Append(nameof(WeatherProvider));
            builder.Append(" { ");
            if (PrintMembers(builder))
                builder.Append(' ');
            builder.Append('}');
            return builder.ToString();
        }

        /// <summary>
        /// Prints the members.
        /// </summary>
        /// <param name="builder">The builder.</param>
        /// <returns><c>true</c> if something was printed <c>false</c> otherwise.</returns>
        /// <remarks>
        /// Effectively prints the WeatherProvider.
        /// </remarks>
        protected override bool PrintMembers(StringBuilder builder)
        {
            if (base.PrintMembers(builder))
                builder.Append(", ");

            builder.Append("DaysOfForecast = ");
            builder.Append(DaysOfForecast.ToString());

            builder.Append(", Frequency = ");
            builder.Append(Frequency.ToString());

            builder.Append(", FrequencyValue = ");
            builder.Append(FrequencyValue.ToString());

            builder.Append(", LastForecastDate = ");
            builder.Append(LastForecastDate.ToString());

            builder.Append(", Parameters = ");
            builder.Append(Parameters);

            builder.Append(", ReminderInMinutes = ");
            builder.Append(ReminderInMinutes.ToString());

            builder.Append(", StationsPerQuery = ");
            builder.Append(StationsPerQuery.ToString());

            builder.Append(", UseMockData = ");
            builder.Append(UseMockData.ToString());


            return true;
        }
    }
    public static class WeatherProviderJsonSerializer
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static WeatherProvider GetWeatherProvider(
            this JsonElement element) =>
            new(element);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static WeatherProvider GetWeatherProvider(
            this JsonElement element,
            string propertyName) =>
            element.GetObject(propertyName, GetWeatherProvider);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static WeatherProvider?TryGetWeatherProvider(
            this JsonElement element,
            string propertyName) =>
            element.TryGetObject(propertyName, GetWeatherProvider);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<WeatherProvider> GetWeatherProviderArray(
            this JsonElement element) =>
            element.GetObjectArray(GetWeatherProvider);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<WeatherProvider> GetWeatherProviderArray(
            this JsonElement element,
            string propertyName) =>
            element.GetObjectArray(propertyName, GetWeatherProvider);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<WeatherProvider> TryGetWeatherProviderArray(
            this JsonElement element,
            string propertyName) =>
            element.TryGetObjectArray(propertyName, GetWeatherProvider);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        internal static WeatherProviderController GetWeatherProviderController(
            this JsonElement element) =>
            new(element);
    }

    public static class WeatherProviderXmlSerializer
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static WeatherProvider GetWeatherProviderFromElement(
            this XmlElement xmlElement,
            string?defaultPrefix = default,
            XmlNamespaceManager? nsmgr = default) =>
            new (xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager());

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static WeatherProvider GetWeatherProviderFromElement(
            this XmlElement xmlElement,
            string propertyName,
            string? defaultPrefix = null,
            XmlNamespaceManager? nsmgr = null) =>
            xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetWeatherProviderFromElement);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static WeatherProvider? TryGetWeatherProviderFromElement(
            this XmlElement xmlElement,
            string propertyName,
            string?
            defaultPrefix = default,XmlNamespaceManager?nsmgr = null) =>
            xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetWeatherProviderFromElement);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<WeatherProvider> GetWeatherProviderArrayFromElement(
            this XmlElement xmlElement,
            string propertyName,
            string?
            defaultPrefix = default,XmlNamespaceManager?nsmgr = null) =>
            xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetWeatherProviderFromElement);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<WeatherProvider> TryGetWeatherProviderArrayFromElement(
            this XmlElement xmlElement,
            string propertyName,
            string?
            defaultPrefix = default,XmlNamespaceManager?nsmgr = null) =>
            xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetWeatherProviderFromElement);
    }
}
#pragma warning restore 1591

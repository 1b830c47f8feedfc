/*
 * Holds the optimizer's charging, discharging, EV and forecast settings as an immutable record and
 * converts it to and from JSON and XML in the IEEE 2030.5 namespace. Each of the three
 * constructors hands the shared fields to ComponentConfiguration first and then fills the eight
 * optional settings from arguments, from named JSON properties or from child XML elements. Writing
 * mirrors reading: the base writes its part first, then the eight settings follow under the same
 * names in the same order the readers use.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Actors.Configuration;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix
{
    /// <summary>
    /// Ties the record to the 2030.5 XML namespace for reflection-based XmlSerializer use;
    /// ToXmlAsync below repeats the same element name and namespace as literals, so the two must be
    /// changed together.
    /// </summary>
    [XmlTypeAttribute(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "OptimizerApplicationConfiguration")]
    public sealed record OptimizerApplicationConfiguration : ComponentConfiguration, IOptimizerApplicationConfiguration
    {
        /// <summary>
        /// Builds a configuration in code; every setting defaults to null, and id, isInstalled,
        /// isRemoved and isSynced go to the base constructor before this body runs.
        /// </summary>
        public OptimizerApplicationConfiguration(Guid id, bool isInstalled,
                                                 ChargingPriority? chargingPriority = default,
                                                 TimeSpan? desiredEvDcDepartureTime = default,
                                                 decimal? desiredEvDcSoC = default,
                                                 DischargingPriority? dischargingPriority = default,
                                                 bool? evAvailabilityForecastEnabled = default,
                                                 decimal? evDcMinSoC = default,
                                                 bool? exportingEnabled = default,
                                                 bool? homeLoadForecastEnabled = default,
                                                 bool? isRemoved = default,
                                                 bool? isSynced = default)
                                   : base(id, isInstalled, isRemoved, isSynced)
        {
            ChargingPriority = chargingPriority;
            DesiredEvDcDepartureTime = desiredEvDcDepartureTime;
            DesiredEvDcSoC = desiredEvDcSoC;
            DischargingPriority = dischargingPriority; 
            EvAvailabilityForecastEnabled = evAvailabilityForecastEnabled;
            EvDcMinSoC = evDcMinSoC;
            ExportingEnabled = exportingEnabled;
            HomeLoadForecastEnabled = homeLoadForecastEnabled;
        }

        /// <summary>
        /// Parses a JSON object: the base reads its shared fields from the same element, then each
        /// setting comes from a Try reader, so each property holds whatever nullable result its
        /// reader returns.
        /// </summary>
        internal OptimizerApplicationConfiguration(JsonElement json) : base(json)
        {
            ChargingPriority = json.TryGetChargingPriority("chargingPriority");
            DesiredEvDcDepartureTime = json.TryGetTimeSpan("desiredEvDcDepartureTime");
            DesiredEvDcSoC = json.TryGetDecimal("desiredEvDcSoC");
            DischargingPriority = json.TryGetDischargingPriority("dischargingPriority");
            EvAvailabilityForecastEnabled = json.TryGetBoolean("evAvailabilityForecastEnabled");
            EvDcMinSoC = json.TryGetDecimal("evDcMinSoC");
            ExportingEnabled = json.TryGetBoolean("exportingEnabled");
            HomeLoadForecastEnabled = json.TryGetBoolean("homeLoadForecastEnabled");
        }

        /// <summary>
        /// Parses an XML element; when called through
        /// OptimizerApplicationConfigurationXmlSerializer, defaultPrefix and nsmgr arrive already
        /// resolved, falling back to the ns prefix bound to the 2030.5 namespace.
        /// </summary>
        internal OptimizerApplicationConfiguration(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(xmlElement, defaultPrefix, nsmgr)
        {
            ChargingPriority = xmlElement.TryGetChargingPriorityFromElement("chargingPriority", "", nsmgr);
            DesiredEvDcDepartureTime = xmlElement.TryGetTimeSpanFromElement("desiredEvDcDepartureTime", defaultPrefix, nsmgr);
            DesiredEvDcSoC = xmlElement.TryGetDecimalFromElement("desiredEvDcSoC", defaultPrefix, nsmgr);
            DischargingPriority = xmlElement.TryGetDischargingPriorityFromElement("dischargingPriority", "", nsmgr);
            EvAvailabilityForecastEnabled = xmlElement.TryGetBooleanFromElement("evAvailabilityForecastEnabled", defaultPrefix, nsmgr);
            EvDcMinSoC = xmlElement.TryGetDecimalFromElement("evDcMinSoC", defaultPrefix, nsmgr);
            ExportingEnabled = xmlElement.TryGetBooleanFromElement("exportingEnabled", defaultPrefix, nsmgr);
            HomeLoadForecastEnabled = xmlElement.TryGetBooleanFromElement("homeLoadForecastEnabled", defaultPrefix, nsmgr);
        }

        /// <summary>
        /// No start or end of object is written in this override, so the enclosing object is opened
        /// elsewhere; the base fields are written first so the property order matches the readers.
        /// </summary>
        public override void ToJson(Utf8JsonWriter writer)
        {
            base.ToJson(writer);
            writer.SafeWriteStringEnum<ChargingPriority>("chargingPriority", ChargingPriority);
            writer.SafeWriteTimeSpan("desiredEvDcDepartureTime", DesiredEvDcDepartureTime);
            writer.SafeWriteDecimal("desiredEvDcSoC", DesiredEvDcSoC);
            writer.SafeWriteStringEnum<DischargingPriority>("dischargingPriority", DischargingPriority);
            writer.SafeWriteBoolean("evAvailabilityForecastEnabled", EvAvailabilityForecastEnabled);
            writer.SafeWriteDecimal("evDcMinSoC", EvDcMinSoC);
            writer.SafeWriteBoolean("exportingEnabled", ExportingEnabled);
            writer.SafeWriteBoolean("homeLoadForecastEnabled", HomeLoadForecastEnabled);
        }

        /// <summary>
        /// Produces the complete element: start tag in the 2030.5 namespace, then attributes, then
        /// child elements, then the end tag. Attributes must be written before
        /// WriteXmlElementsAsync, because XmlWriter accepts attributes only until content is
        /// written under the open element.
        /// </summary>
        public override async ValueTask ToXmlAsync(XmlWriter writer)
        {
            // A null prefix lets the writer pick or reuse the prefix already bound to this
            // namespace URI.
            await writer.WriteStartElementAsync(null, "OptimizerApplicationConfiguration", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
            await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
            await WriteXmlElementsAsync(writer).ConfigureAwait(false);
            await writer.WriteEndElementAsync().ConfigureAwait(false);
        }

        /// <summary>
        /// Writes child elements only, with the base elements first; each setting is passed with
        /// null prefix and namespace arguments.
        /// </summary>
        public override async ValueTask WriteXmlElementsAsync(XmlWriter writer)
        {
            await base.WriteXmlElementsAsync(writer).ConfigureAwait(false);
            await writer.SafeWriteStringEnumToElementAsync<ChargingPriority>("chargingPriority", null, null, ChargingPriority).ConfigureAwait(false);
            await writer.SafeWriteTimeSpanToElementAsync("desiredEvDcDepartureTime", null, null, DesiredEvDcDepartureTime).ConfigureAwait(false);
            await writer.SafeWriteDecimalToElementAsync("desiredEvDcSoC", null, null, DesiredEvDcSoC).ConfigureAwait(false);
            await writer.SafeWriteStringEnumToElementAsync<DischargingPriority>("dischargingPriority", null, null, DischargingPriority).ConfigureAwait(false);
            await writer.SafeWriteBooleanToElementAsync("evAvailabilityForecastEnabled", null, null, EvAvailabilityForecastEnabled).ConfigureAwait(false);
            await writer.SafeWriteDecimalToElementAsync("evDcMinSoC", null, null, EvDcMinSoC).ConfigureAwait(false);
            await writer.SafeWriteBooleanToElementAsync("exportingEnabled", null, null, ExportingEnabled).ConfigureAwait(false);
            await writer.SafeWriteBooleanToElementAsync("homeLoadForecastEnabled", null, null, HomeLoadForecastEnabled).ConfigureAwait(false);
        }

        /// <summary>
        /// The settings are nullable and init-only: null stands for a setting left unset, and none
        /// can change after construction except by building a copy with a with-expression.
        /// </summary>
        [JsonPropertyNameAttribute("chargingPriority")]
        [XmlElementAttribute("chargingPriority")]
        public ChargingPriority? ChargingPriority { get; init; }

        [JsonPropertyNameAttribute("desiredEvDcDepartureTime")]
        [XmlElementAttribute("desiredEvDcDepartureTime")]
        public TimeSpan? DesiredEvDcDepartureTime { get; init; }

        [JsonPropertyNameAttribute("desiredEvDcSoC")]
        [XmlElementAttribute("desiredEvDcSoC")]
        public decimal? DesiredEvDcSoC { get; init; }

        [JsonPropertyNameAttribute("dischargingPriority")]
        [XmlElementAttribute("dischargingPriority")]
        public DischargingPriority? DischargingPriority { get; init; }

        [JsonPropertyNameAttribute("evAvailabilityForecastEnabled")]
        [XmlElementAttribute("evAvailabilityForecastEnabled")]
        public bool? EvAvailabilityForecastEnabled { get; init; }

        [JsonPropertyNameAttribute("evDcMinSoC")]
        [XmlElementAttribute("evDcMinSoC")]
        public decimal? EvDcMinSoC { get; init; }

        [JsonPropertyNameAttribute("exportingEnabled")]
        [XmlElementAttribute("exportingEnabled")]
        public bool? ExportingEnabled { get; init; }

        [JsonPropertyNameAttribute("homeLoadForecastEnabled")]
        [XmlElementAttribute("homeLoadForecastEnabled")]
        public bool? HomeLoadForecastEnabled { get; init; }

        /// <summary>
        /// Computed rather than stored, so it is Optimizer for every instance, whatever the parsed
        /// input contains.
        /// </summary>
        [JsonPropertyNameAttribute("type")]
        [XmlElementAttribute("type")]
        public override ConfigurableComponentType Type => ConfigurableComponentType.Optimizer;
    }
}

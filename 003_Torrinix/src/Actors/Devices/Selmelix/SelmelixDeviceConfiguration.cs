/*
 * Holds one Selmelix device's optional installation and grid-support settings as an immutable
 * sealed record built on ComponentConfiguration, whose base constructors, writers and equality
 * handle the fields that type owns. Instances come from three constructors: a public one for code,
 * an internal one reading a JsonElement and an internal one reading an XmlElement. Each
 * constructor lets the base run first and then fills the same twenty-one properties. Output runs
 * the other way through ToJson and ToXmlAsync, which also call the base first and use the same key
 * names in the same order as the readers. Equality, hashing, ToString and the copy constructor are
 * written by hand and list every property explicitly, so a new property must be added to each of
 * them and to every read and write path.
 */
using Torrinix.Actors.Configuration;
using System.Collections;
using System.Collections.Immutable;
using System.Xml.Serialization;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using Torrinix.Text.Json;
using Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;
using Torrinix.Actors.Devices.ElectricVehicles;

namespace Torrinix.Actors.Devices.Selmelix
{
    /// <summary>
    /// Configuration for a Selmelix device.
    /// </summary>
    [XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "SelmelixDeviceConfiguration")]
    public sealed record SelmelixDeviceConfiguration : ComponentConfiguration, ISelmelixDeviceConfiguration
    {
        /// <param name="annualAverageAtmosphericPressure">Annual average atmospheric pressure</param>
        /// <param name="annualAverageTemperature">Annual average temperature</param>
        /// <param name="chargingProfiles">Charging profiles for this device</param>
        /// <param name="connectionConfig">Connection configuration</param>
        /// <param name="elevation">Installation elevation</param>
        /// <param name="evAcType">EV AC charging protocol type</param>
        /// <param name="evDcType">EV DC charging protocol type</param>
        /// <param name="fixedPowerFactor">Whether the device maintains a fixed power factor</param>
        /// <param name="frequencyRideThrough">Whether the device supports frequency ride-through</param>
        /// <param name="frequencyWattDroop">Whether the device supports frequency-watt droop</param>
        /// <param name="ignoreAtsHem">Whether to ignore ATS HEM settings</param>
        /// <param name="isInjectionIntoUtilityAllowed">Whether injection into utility grid is allowed</param>
        /// <param name="latitude">Installation latitude</param>
        /// <param name="longitude">Installation longitude</param>
        /// <param name="minimumBatteryReserve">Minimum battery reserve</param>
        /// <param name="openLoopResponseTime">Open loop response time</param>
        /// <param name="rampRates">Ramp rates</param>
        /// <param name="timeZone">Time zone of the installation</param>
        /// <param name="voltageRideThrough">Whether the device supports voltage ride-through</param>
        /// <param name="voltageVarDroop">Whether the device supports voltage-VAR droop</param>
        /// <param name="voltageWattDroop">Whether the device supports voltage-Watt droop</param>
        public SelmelixDeviceConfiguration (Guid id, bool isInstalled,
            double? annualAverageAtmosphericPressure = null,
            double? annualAverageTemperature = null,
            IEnumerable<IChargingProfile>? chargingProfiles = null,
            string? connectionConfig = null,
            double? elevation = null,
            EvAcChargingProtocol? evAcType = null,
            EvDcChargingProtocol? evDcType = null,
            bool? fixedPowerFactor = null,
            bool? frequencyRideThrough = null,
            bool? frequencyWattDroop = null,
            bool? ignoreAtsHem = null,
            bool? isInjectionIntoUtilityAllowed = null,
            bool? isRemoved = null,
            bool? isSynced = null,
            double? latitude = null,
            double? longitude = null,
            int? minimumBatteryReserve = null,
            uint? openLoopResponseTime = null,
            bool? rampRates = null,
            string? timeZone = null,
            bool? voltageRideThrough = null,
            bool? voltageVarDroop = null,
            bool? voltageWattDroop = null) : base (id, isInstalled, isRemoved, isSynced)
        {
            // Each property keeps exactly the value passed in, null included. No validation or
            // range check happens here, so a negative minimumBatteryReserve or a latitude of 200
            // is stored as given.
            AnnualAverageAtmosphericPressure = annualAverageAtmosphericPressure;
            AnnualAverageTemperature = annualAverageTemperature;
            // The profiles are copied into an ImmutableArray, so later changes to the caller's
            // collection, such as adding to a List after construction, don't reach this record. A
            // null argument stays null, while an empty sequence becomes an empty array, so null
            // and empty remain distinct states.
            ChargingProfiles = chargingProfiles?.ToImmutableArray ();
            ConnectionConfig = connectionConfig;
            Elevation = elevation;
            EvAcType = evAcType;
            EvDcType = evDcType;
            FixedPowerFactor = fixedPowerFactor;
            FrequencyRideThrough = frequencyRideThrough;
            FrequencyWattDroop = frequencyWattDroop;
            IgnoreAtsHem = ignoreAtsHem;
            IsInjectionIntoUtilityAllowed = isInjectionIntoUtilityAllowed;
            Latitude = latitude;
            Longitude = longitude;
            MinimumBatteryReserve = minimumBatteryReserve;
            OpenLoopResponseTime = openLoopResponseTime;
            RampRates = rampRates;
            TimeZone = timeZone;
            VoltageRideThrough = voltageRideThrough;
            VoltageVarDroop = voltageVarDroop;
            VoltageWattDroop = voltageWattDroop;
        }

        /// <summary>
        /// Builds the record from a JSON object. The base constructor runs first and reads the
        /// fields it owns from the same element, then this body fills the Selmelix properties. The
        /// keys here are the same camelCase names ToJson writes, so renaming one side without the
        /// other breaks the pairing between reading and writing.
        /// </summary>
        internal SelmelixDeviceConfiguration (JsonElement json) : base (json)
        {
            AnnualAverageAtmosphericPressure = json.TryGetDouble ("annualAverageAtmosphericPressure");
            AnnualAverageTemperature = json.TryGetDouble ("annualAverageTemperature");
            // Charging profiles and the two charging-protocol enums below go through their own
            // serializer helpers rather than a JsonElement extension. This matches the
            // object-array and string-enum writers that ToJson uses for the same three keys.
            ChargingProfiles = ChargingProfileJsonSerializer.TryGetChargingProfileArray (json, "chargingProfiles");
            ConnectionConfig = json.TryGetString ("connectionConfig");
            Elevation = json.TryGetDouble ("elevation");
            EvAcType = EvAcChargingProtocolJsonSerializer.TryGetEvAcChargingProtocol (json, "evAcType");
            EvDcType = EvDcChargingProtocolJsonSerializer.TryGetEvDcChargingProtocol (json, "evDcType");
            FixedPowerFactor = json.TryGetBoolean ("fixedPowerFactor");
            FrequencyRideThrough = json.TryGetBoolean ("frequencyRideThrough");
            FrequencyWattDroop = json.TryGetBoolean ("frequencyWattDroop");
            IgnoreAtsHem = json.TryGetBoolean ("ignoreAtsHem");
            IsInjectionIntoUtilityAllowed = json.TryGetBoolean ("isInjectionIntoUtilityAllowed");
            Latitude = json.TryGetDouble ("latitude");
            Longitude = json.TryGetDouble ("longitude");
            // MinimumBatteryReserve is read as a signed 32-bit value and OpenLoopResponseTime as
            // an unsigned one. These are the same widths the matching writers use in ToJson and in
            // WriteXmlElementsAsync, so keep reader and writer types aligned when changing either
            // property.
            MinimumBatteryReserve = json.TryGetInt32 ("minimumBatteryReserve");
            OpenLoopResponseTime = json.TryGetUInt32 ("openLoopResponseTime");
            RampRates = json.TryGetBoolean ("rampRates");
            TimeZone = json.TryGetString ("timeZone");
            VoltageRideThrough = json.TryGetBoolean ("voltageRideThrough");
            VoltageVarDroop = json.TryGetBoolean ("voltageVarDroop");
            VoltageWattDroop = json.TryGetBoolean ("voltageWattDroop");
        }

        /// <summary>
        /// Builds the record from an XML element, again letting the base read its part first. The
        /// defaultPrefix and namespace manager are passed to each lookup and take part in finding
        /// the child elements for the scalar properties.
        /// </summary>
        internal SelmelixDeviceConfiguration (XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base (xmlElement, defaultPrefix, nsmgr)
        {
            AnnualAverageAtmosphericPressure = xmlElement.TryGetDoubleFromElement ("annualAverageAtmosphericPressure", defaultPrefix, nsmgr);
            AnnualAverageTemperature = xmlElement.TryGetDoubleFromElement ("annualAverageTemperature", defaultPrefix, nsmgr);
            // Unlike the scalar lookups, chargingProfiles, evAcType and evDcType pass an empty
            // string as the prefix instead of defaultPrefix. Keep this difference in mind when
            // changing how prefixes are handled for this element.
            ChargingProfiles = ChargingProfileXmlSerializer.TryGetChargingProfileArrayFromElement (xmlElement, "chargingProfiles", "", nsmgr);
            ConnectionConfig = xmlElement.TryGetStringFromElement ("connectionConfig", defaultPrefix, nsmgr);
            Elevation = xmlElement.TryGetDoubleFromElement ("elevation", defaultPrefix, nsmgr);
            EvAcType = EvAcChargingProtocolXmlSerializer.TryGetEvAcChargingProtocolFromElement (xmlElement, "evAcType", "", nsmgr);
            EvDcType = EvDcChargingProtocolXmlSerializer.TryGetEvDcChargingProtocolFromElement (xmlElement, "evDcType", "", nsmgr);
            FixedPowerFactor = xmlElement.TryGetBooleanFromElement ("fixedPowerFactor", defaultPrefix, nsmgr);
            FrequencyRideThrough = xmlElement.TryGetBooleanFromElement ("frequencyRideThrough", defaultPrefix, nsmgr);
            FrequencyWattDroop = xmlElement.TryGetBooleanFromElement ("frequencyWattDroop", defaultPrefix, nsmgr);
            IgnoreAtsHem = xmlElement.TryGetBooleanFromElement ("ignoreAtsHem", defaultPrefix, nsmgr);
            IsInjectionIntoUtilityAllowed = xmlElement.TryGetBooleanFromElement ("isInjectionIntoUtilityAllowed", defaultPrefix, nsmgr);
            Latitude = xmlElement.TryGetDoubleFromElement ("latitude", defaultPrefix, nsmgr);
            Longitude = xmlElement.TryGetDoubleFromElement ("longitude", defaultPrefix, nsmgr);
            MinimumBatteryReserve = xmlElement.TryGetInt32FromElement ("minimumBatteryReserve", defaultPrefix, nsmgr);
            OpenLoopResponseTime = xmlElement.TryGetUInt32FromElement ("openLoopResponseTime", defaultPrefix, nsmgr);
            RampRates = xmlElement.TryGetBooleanFromElement ("rampRates", defaultPrefix, nsmgr);
            TimeZone = xmlElement.TryGetStringFromElement ("timeZone", defaultPrefix, nsmgr);
            VoltageRideThrough = xmlElement.TryGetBooleanFromElement ("voltageRideThrough", defaultPrefix, nsmgr);
            VoltageVarDroop = xmlElement.TryGetBooleanFromElement ("voltageVarDroop", defaultPrefix, nsmgr);
            VoltageWattDroop = xmlElement.TryGetBooleanFromElement ("voltageWattDroop", defaultPrefix, nsmgr);
        }

        /// <inheritdoc/>
        public override void ToJson(Utf8JsonWriter writer)
        {
            // The base writes its own properties first, and this method then appends the Selmelix
            // keys to whatever object is open on the writer. No WriteStartObject or WriteEndObject
            // call appears in this method.
            base.ToJson (writer);
            writer.SafeWriteDouble ("annualAverageAtmosphericPressure", AnnualAverageAtmosphericPressure);
            writer.SafeWriteDouble ("annualAverageTemperature", AnnualAverageTemperature);
            // The profile list is written as an array of objects, and the two enums below are
            // written as strings. These forms pair with the dedicated helpers the JSON constructor
            // uses for these three keys.
            writer.SafeWriteObjectArray ("chargingProfiles", ChargingProfiles);
            writer.SafeWriteString ("connectionConfig", ConnectionConfig);
            writer.SafeWriteDouble ("elevation", Elevation);
            writer.SafeWriteStringEnum ("evAcType", EvAcType);
            writer.SafeWriteStringEnum ("evDcType", EvDcType);
            writer.SafeWriteBoolean ("fixedPowerFactor", FixedPowerFactor);
            writer.SafeWriteBoolean ("frequencyRideThrough", FrequencyRideThrough);
            writer.SafeWriteBoolean ("frequencyWattDroop", FrequencyWattDroop);
            writer.SafeWriteBoolean ("ignoreAtsHem", IgnoreAtsHem);
            writer.SafeWriteBoolean ("isInjectionIntoUtilityAllowed", IsInjectionIntoUtilityAllowed);
            writer.SafeWriteDouble ("latitude", Latitude);
            writer.SafeWriteDouble ("longitude", Longitude);
            writer.SafeWriteInt32 ("minimumBatteryReserve", MinimumBatteryReserve);
            writer.SafeWriteUInt32 ("openLoopResponseTime", OpenLoopResponseTime);
            writer.SafeWriteBoolean ("rampRates", RampRates);
            writer.SafeWriteString ("timeZone", TimeZone);
            writer.SafeWriteBoolean ("voltageRideThrough", VoltageRideThrough);
            writer.SafeWriteBoolean ("voltageVarDroop", VoltageVarDroop);
            writer.SafeWriteBoolean ("voltageWattDroop", VoltageWattDroop);
        }

        /// <inheritdoc/>
        public async override ValueTask ToXmlAsync(XmlWriter writer)
        {
            // The wrapper element uses the same name and namespace as the XmlType attribute on the
            // record, so this hand-written output and the XmlSerializer mapping give the element
            // the same name.
            await writer.WriteStartElementAsync (null, "SelmelixDeviceConfiguration", "urn:ieee:std:2030.5:ns").ConfigureAwait (false);
            // Attributes must come directly after the start tag. XmlWriter rejects attribute
            // writes once child content has been written, so swapping this call with the next one
            // would throw.
            await WriteXmlAttributesAsync (writer).ConfigureAwait (false);
            await WriteXmlElementsAsync (writer).ConfigureAwait (false);
            // Closes the element opened above, so ToXmlAsync produces a complete element.
            // WriteXmlElementsAsync writes only the children and relies on its caller to supply
            // the surrounding element.
            await writer.WriteEndElementAsync ().ConfigureAwait (false);
        }
        /// <inheritdoc/>
        public async override ValueTask WriteXmlElementsAsync(XmlWriter writer)
        {
            // Base child elements come first, then the Selmelix elements in the same order as the
            // JSON output and the XML constructor. ConfigureAwait(false) on each await lets the
            // continuation run without returning to the captured context.
            await base.WriteXmlElementsAsync (writer).ConfigureAwait (false);
            // Every Selmelix element here is written with null prefix and namespace arguments,
            // unlike the explicit namespace given to the wrapper element in ToXmlAsync.
            await writer.SafeWriteDoubleToElementAsync ("annualAverageAtmosphericPressure", null, null, AnnualAverageAtmosphericPressure).ConfigureAwait (false);
            await writer.SafeWriteDoubleToElementAsync ("annualAverageTemperature", null, null, AnnualAverageTemperature).ConfigureAwait (false);
            await writer.SafeWriteObjectArrayToElementAsync ("chargingProfiles", null, null, ChargingProfiles).ConfigureAwait (false);
            await writer.SafeWriteStringToElementAsync ("connectionConfig", null, null, ConnectionConfig).ConfigureAwait (false);
            await writer.SafeWriteDoubleToElementAsync ("elevation", null, null, Elevation).ConfigureAwait (false);
            await writer.SafeWriteStringEnumToElementAsync ("evAcType", null, null, EvAcType).ConfigureAwait (false);
            await writer.SafeWriteStringEnumToElementAsync ("evDcType", null, null, EvDcType).ConfigureAwait (false);
            await writer.SafeWriteBooleanToElementAsync ("fixedPowerFactor", null, null, FixedPowerFactor).ConfigureAwait (false);
            await writer.SafeWriteBooleanToElementAsync ("frequencyRideThrough", null, null, FrequencyRideThrough).ConfigureAwait (false);
            await writer.SafeWriteBooleanToElementAsync ("frequencyWattDroop", null, null, FrequencyWattDroop).ConfigureAwait (false);
            await writer.SafeWriteBooleanToElementAsync ("ignoreAtsHem", null, null, IgnoreAtsHem).ConfigureAwait (false);
            await writer.SafeWriteBooleanToElementAsync ("isInjectionIntoUtilityAllowed", null, null, IsInjectionIntoUtilityAllowed).ConfigureAwait (false);
            await writer.SafeWriteDoubleToElementAsync ("latitude", null, null, Latitude).ConfigureAwait (false);
            await writer.SafeWriteDoubleToElementAsync ("longitude", null, null, Longitude).ConfigureAwait (false);
            await writer.SafeWriteInt32ToElementAsync ("minimumBatteryReserve", null, null, MinimumBatteryReserve).ConfigureAwait (false);
            await writer.SafeWriteUInt32ToElementAsync ("openLoopResponseTime", null, null, OpenLoopResponseTime).ConfigureAwait (false);
            await writer.SafeWriteBooleanToElementAsync ("rampRates", null, null, RampRates).ConfigureAwait (false);
            await writer.SafeWriteStringToElementAsync ("timeZone", null, null, TimeZone).ConfigureAwait (false);
            await writer.SafeWriteBooleanToElementAsync ("voltageRideThrough", null, null, VoltageRideThrough).ConfigureAwait (false);
            await writer.SafeWriteBooleanToElementAsync ("voltageVarDroop", null, null, VoltageVarDroop).ConfigureAwait (false);
            await writer.SafeWriteBooleanToElementAsync ("voltageWattDroop", null, null, VoltageWattDroop).ConfigureAwait (false);
        }
        /// <inheritdoc/>
        [JsonPropertyName ("annualAverageAtmosphericPressure")]
        [XmlElement ("annualAverageAtmosphericPressure")]
        public double? AnnualAverageAtmosphericPressure { get; init; }

        /// <inheritdoc/>
        [JsonPropertyName ("annualAverageTemperature")]
        [XmlElement ("annualAverageTemperature")]
        public double? AnnualAverageTemperature { get; init; }

        /// <inheritdoc/>
        [JsonPropertyName ("chargingProfiles")]
        [XmlElement ("chargingProfiles")]
        public IReadOnlyList<IChargingProfile>? ChargingProfiles { get; init; }

        /// <inheritdoc/>
        [JsonPropertyName ("connectionConfig")]
        [XmlElement ("connectionConfig")]
        public string? ConnectionConfig { get; init; }

        /// <inheritdoc/>
        [JsonPropertyName ("elevation")]
        [XmlElement ("elevation")]
        public double? Elevation { get; init; }

        /// <inheritdoc/>
        [JsonPropertyName ("evAcType")]
        [XmlElement ("evAcType")]
        public EvAcChargingProtocol? EvAcType { get; init; }

        /// <inheritdoc/>
        [JsonPropertyName ("evDcType")]
        [XmlElement ("evDcType")]
        public EvDcChargingProtocol? EvDcType { get; init; }

        /// <inheritdoc/>
        [JsonPropertyName ("fixedPowerFactor")]
        [XmlElement ("fixedPowerFactor")]
        public bool? FixedPowerFactor { get; init; }

        /// <inheritdoc/>
        [JsonPropertyName ("frequencyRideThrough")]
        [XmlElement ("frequencyRideThrough")]
        public bool? FrequencyRideThrough { get; init; }

        /// <inheritdoc/>
        [JsonPropertyName ("frequencyWattDroop")]
        [XmlElement ("frequencyWattDroop")]
        public bool? FrequencyWattDroop { get; init; }

        /// <inheritdoc/>
        [JsonPropertyName ("ignoreAtsHem")]
        [XmlElement ("ignoreAtsHem")]
        public bool? IgnoreAtsHem { get; init; }

        /// <inheritdoc/>
        [JsonPropertyName ("isInjectionIntoUtilityAllowed")]
        [XmlElement ("isInjectionIntoUtilityAllowed")]
        public bool? IsInjectionIntoUtilityAllowed { get; init; }

        /// <inheritdoc/>
        [JsonPropertyName ("latitude")]
        [XmlElement ("latitude")]
        public double? Latitude { get; init; }

        /// <inheritdoc/>
        [JsonPropertyName ("longitude")]
        [XmlElement ("longitude")]
        public double? Longitude { get; init; }

        /// <inheritdoc/>
        [JsonPropertyName ("minimumBatteryReserve")]
        [XmlElement ("minimumBatteryReserve")]
        public int? MinimumBatteryReserve { get; init; }

        /// <inheritdoc/>
        [JsonPropertyName ("openLoopResponseTime")]
        [XmlElement ("openLoopResponseTime")]
        public uint? OpenLoopResponseTime { get; init; }

        /// <inheritdoc/>
        [JsonPropertyName ("rampRates")]
        [XmlElement ("rampRates")]
        public bool? RampRates { get; init; }

        /// <inheritdoc/>
        [JsonPropertyName ("timeZone")]
        [XmlElement ("timeZone")]
        public string? TimeZone { get; init; }

        /// <inheritdoc/>
        [JsonPropertyName ("type")]
        [XmlElement ("type")]
        public override ConfigurableComponentType Type => ConfigurableComponentType.Selmelix;

        /// <inheritdoc/>
        [JsonPropertyName ("voltageRideThrough")]
        [XmlElement ("voltageRideThrough")]
        public bool? VoltageRideThrough { get; init; }

        /// <inheritdoc/>
        [JsonPropertyName ("voltageVarDroop")]
        [XmlElement ("voltageVarDroop")]
        public bool? VoltageVarDroop { get; init; }

        /// <inheritdoc/>
        [JsonPropertyName ("voltageWattDroop")]
        [XmlElement ("voltageWattDroop")]
        public bool? VoltageWattDroop { get; init; }
        /// <inheritdoc/>
        public bool Equals(SelmelixDeviceConfiguration? other)
        {
            // A null argument fails this pattern and falls through to false. Because the record is
            // sealed, the pattern matches only another SelmelixDeviceConfiguration.
            if (other is SelmelixDeviceConfiguration o)
            {
                // The properties are split into three tuples and compared with the structural
                // comparer, then ChargingProfiles and the base are checked. Because && stops at
                // the first group that differs, base.Equals runs only when every Selmelix property
                // already matches. The leading 0 in the first two tuples is identical on both
                // sides and never changes the outcome. Each value is compared through its Equals,
                // so two double.NaN latitudes count as equal. Type is included, and it always
                // matches between two instances of this sealed record.
                return ((IStructuralEquatable) (
                    0, AnnualAverageAtmosphericPressure, AnnualAverageTemperature, ConnectionConfig, Elevation,
                    EvAcType, EvDcType, FixedPowerFactor
                )).Equals((
                    0, o.AnnualAverageAtmosphericPressure, o.AnnualAverageTemperature, o.ConnectionConfig, o.Elevation,
                    o.EvAcType, o.EvDcType, o.FixedPowerFactor
                ), StructuralComparisons.StructuralEqualityComparer) &&
                ((IStructuralEquatable) (
                    0, FrequencyRideThrough, FrequencyWattDroop, IgnoreAtsHem, IsInjectionIntoUtilityAllowed,
                    Latitude, Longitude, MinimumBatteryReserve
                )).Equals((
                    0, o.FrequencyRideThrough, o.FrequencyWattDroop, o.IgnoreAtsHem, o.IsInjectionIntoUtilityAllowed,
                    o.Latitude, o.Longitude, o.MinimumBatteryReserve
                ), StructuralComparisons.StructuralEqualityComparer) &&
                ((IStructuralEquatable) (
                    OpenLoopResponseTime, RampRates, TimeZone, Type, VoltageRideThrough,
                    VoltageVarDroop, VoltageWattDroop
                )).Equals((
                    o.OpenLoopResponseTime, o.RampRates, o.TimeZone, o.Type, o.VoltageRideThrough,
                    o.VoltageVarDroop, o.VoltageWattDroop
                ), StructuralComparisons.StructuralEqualityComparer) &&
                ChargingProfiles.AreSequenceEqual (o.ChargingProfiles) &&
                base.Equals (o);
            }
            else
            {
                // Reached only for a null argument, because the sealed parameter type leaves no
                // other way for the pattern to fail.
                return false;
            }
        }

        /// <inheritdoc/>
        public override int GetHashCode()
        {
            // Combines the hashes of the same three tuple groups by addition, plus hashes of the
            // profile list and the base. Two records that are equal under Equals therefore produce
            // equal hashes, as long as both methods list the same properties. Addition makes the
            // result independent of group order, so swapping two tuples leaves the hash unchanged,
            // although order inside a tuple still matters. In an unchecked context, a sum beyond
            // the int range wraps around.
            return ((IStructuralEquatable) (
                0, AnnualAverageAtmosphericPressure, AnnualAverageTemperature, ConnectionConfig, Elevation,
                EvAcType, EvDcType, FixedPowerFactor
            )).GetHashCode (StructuralComparisons.StructuralEqualityComparer) +
            ((IStructuralEquatable) (
                0, FrequencyRideThrough, FrequencyWattDroop, IgnoreAtsHem, IsInjectionIntoUtilityAllowed,
                Latitude, Longitude, MinimumBatteryReserve
            )).GetHashCode (StructuralComparisons.StructuralEqualityComparer) +
            ((IStructuralEquatable) (
                OpenLoopResponseTime, RampRates, TimeZone, Type, VoltageRideThrough,
                VoltageVarDroop, VoltageWattDroop
            )).GetHashCode (StructuralComparisons.StructuralEqualityComparer) +
            ChargingProfiles.GetSequentalHashCode () +
            base.GetHashCode ();
        }

        /// <inheritdoc/>
        public override string ToString()
        {
            // Reproduces the record-style text form, for example SelmelixDeviceConfiguration {
            // base members, AnnualAverageAtmosphericPressure = 1013.25, ... }, with values in the
            // property order used by PrintMembers.
            var sb = new System.Text.StringBuilder ();
            sb.Append ("SelmelixDeviceConfiguration");
            sb.Append (" { ");
            // PrintMembers here always returns true, so the space before the closing brace is
            // always added.
            if (PrintMembers (sb))
            {
                sb.Append (' ');
            }
            sb.Append ('}');
            return sb.ToString ();
        }
        protected override bool PrintMembers(System.Text.StringBuilder builder)
        {
            // A true result from the base is taken to mean that something was already written.
            // Only then is the comma added, so the member list never opens with a stray separator.
            if (base.PrintMembers (builder))
            {
                builder.Append (", ");
            }
            builder.Append ("AnnualAverageAtmosphericPressure = ");
            // A nullable value goes to StringBuilder.Append(object), which adds nothing for null,
            // so an unset property prints with an empty value after the equals sign. Numbers are
            // formatted with the current culture, so 1013.25 appears as 1013,25 under a culture
            // that uses a decimal comma.
            builder.Append (AnnualAverageAtmosphericPressure);
            builder.Append (", AnnualAverageTemperature = ");
            builder.Append (AnnualAverageTemperature);
            builder.Append (", ChargingProfiles = ");
            // The list is appended as a single object through its own ToString. No loop over the
            // individual charging profiles happens here.
            builder.Append (ChargingProfiles);
            builder.Append (", ConnectionConfig = ");
            builder.Append (ConnectionConfig);
            builder.Append (", Elevation = ");
            builder.Append (Elevation);
            builder.Append (", EvAcType = ");
            builder.Append (EvAcType);
            builder.Append (", EvDcType = ");
            builder.Append (EvDcType);
            builder.Append (", FixedPowerFactor = ");
            builder.Append (FixedPowerFactor);
            builder.Append (", FrequencyRideThrough = ");
            builder.Append (FrequencyRideThrough);
            builder.Append (", FrequencyWattDroop = ");
            builder.Append (FrequencyWattDroop);
            builder.Append (", IgnoreAtsHem = ");
            builder.Append (IgnoreAtsHem);
            builder.Append (", IsInjectionIntoUtilityAllowed = ");
            builder.Append (IsInjectionIntoUtilityAllowed);
            builder.Append (", Latitude = ");
            builder.Append (Latitude);
            builder.Append (", Longitude = ");
            builder.Append (Longitude);
            builder.Append (", MinimumBatteryReserve = ");
            builder.Append (MinimumBatteryReserve);
            builder.Append (", OpenLoopResponseTime = ");
            builder.Append (OpenLoopResponseTime);
            builder.Append (", RampRates = ");
            builder.Append (RampRates);
            builder.Append (", TimeZone = ");
            builder.Append (TimeZone);
            builder.Append (", VoltageRideThrough = ");
            builder.Append (VoltageRideThrough);
            builder.Append (", VoltageVarDroop = ");
            builder.Append (VoltageVarDroop);
            builder.Append (", VoltageWattDroop = ");
            builder.Append (VoltageWattDroop);
            // Always true, because this method has already written the Selmelix members. ToString
            // relies on this result to decide whether to add the space before the closing brace.
            return true;
        }

        /// <summary>
        /// Copy constructor used by with expressions. The clone starts from the base copy, then
        /// takes every Selmelix property from the original in one tuple assignment, so both lists
        /// must stay in the same order. Values are copied as they are, so ChargingProfiles ends up
        /// as the same list instance in both records rather than a new list. A with expression that
        /// sets properties then overrides these copied values.
        /// </summary>
        private SelmelixDeviceConfiguration(SelmelixDeviceConfiguration original) : base (original)
        {
            (AnnualAverageAtmosphericPressure, 
            AnnualAverageTemperature, 
            ChargingProfiles, 
            ConnectionConfig, 
            Elevation,
            EvAcType,
            EvDcType,
            FixedPowerFactor,
            FrequencyRideThrough,
            FrequencyWattDroop,
            IgnoreAtsHem,
            IsInjectionIntoUtilityAllowed,
            Latitude,
            Longitude,
            MinimumBatteryReserve,
            OpenLoopResponseTime,
            RampRates,
            TimeZone,
            VoltageRideThrough,
            VoltageVarDroop,
            VoltageWattDroop) = 
            (original.AnnualAverageAtmosphericPressure, 
            original.AnnualAverageTemperature, 
            original.ChargingProfiles, 
            original.ConnectionConfig, 
            original.Elevation,
            original.EvAcType,
            original.EvDcType,
            original.FixedPowerFactor,
            original.FrequencyRideThrough,
            original.FrequencyWattDroop,
            original.IgnoreAtsHem,
            original.IsInjectionIntoUtilityAllowed,
            original.Latitude,
            original.Longitude,
            original.MinimumBatteryReserve,
            original.OpenLoopResponseTime,
            original.RampRates,
            original.TimeZone,
            original.VoltageRideThrough,
            original.VoltageVarDroop,
            original.VoltageWattDroop);
        }
    }
}

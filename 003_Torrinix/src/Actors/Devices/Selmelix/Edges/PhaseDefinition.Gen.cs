/*
 * Holds one immutable phase record: a charging state, start and end values held as long, a phase
 * number, and optional state-of-charge, energy, meter value and reason data. Instances come from
 * the public constructor, a JSON element or an XML element. They leave through ToJson or
 * ToXmlAsync, which use the same short wire names the reading constructors look up. Equality and
 * hashing cover all eleven members, with the meter value list handled as a sequence apart from the
 * others.
 */
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;
using Torrinix.Text.Json;
using System.Text.Json.Serialization;
using Torrinix.Graph;
using System.Text.Json;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using System.Collections;
using Torrinix.Actors.Devices.Selmelix.Edges;

namespace Torrinix.Actors.Devices.Selmelix.Edges
{
    /// <summary>
    /// ToXmlAsync writes the same element name and namespace by hand, so this attribute and that
    /// method must be changed together.
    /// </summary>
    [XmlType(TypeName = "PhaseDefinition", Namespace = "urn:ieee:std:2030.5:ns")]
    public sealed record PhaseDefinition : IPhaseDefinition, IGraphSerializable, IXmlSerialize, IJsonSerialize
    {
        /// <summary>
        /// Used when a with expression clones the record. It copies each backing field directly,
        /// skipping the init accessors, so the copy shares the original's meter value list by
        /// reference.
        /// </summary>
        private PhaseDefinition(PhaseDefinition original)
        {
            this.chargingState = original.chargingState;
            this.endSoC = original.endSoC;
            this.endDate = original.endDate;
            this.energyWh = original.energyWh;
            this.meterValues = original.meterValues;
            this.phaseId = original.phaseId;
            this.startSoC = original.startSoC;
            this.startDate = original.startDate;
            this.stoppedReason = original.stoppedReason;
            this.triggerReason = original.triggerReason;
            this.triggerSource = original.triggerSource;
        }

        /// <inheritdoc/>
        public PhaseDefinition(EvChargingState chargingState, long endDate, int phaseId, long startDate, decimal? endSoC = default, int? energyWh = default, IEnumerable<IMeterValueType>? meterValues = default, decimal? startSoC = default, StoppedReason? stoppedReason = default, TriggerReason? triggerReason = default, ITriggerSource? triggerSource = default)
        {
			// ChargingState, EndDate, PhaseId and StartDate have no defaults, while every other
			// member may be left null.
			this.ChargingState = chargingState;
			this.EndSoC = endSoC;
			this.EndDate = endDate;
			this.EnergyWh = energyWh;
			// ToImmutableArray enumerates the caller's sequence once and snapshots it, so later
			// changes to a mutable source list do not reach this record. A null argument leaves
			// MeterValues null, not empty.
			this.MeterValues = meterValues?.ToImmutableArray();
			this.PhaseId = phaseId;
			this.StartSoC = startSoC;
			this.StartDate = startDate;
			this.StoppedReason = stoppedReason;
			this.TriggerReason = triggerReason;
			this.TriggerSource = triggerSource;

        }

        /// <summary>
        /// Property names are the short wire names, not the C# names: EndDate comes from "end",
        /// EndSoC from "e_soc", EnergyWh from "energy", StartSoC from "s_soc" and StartDate from
        /// "start". The four members without defaults use Get helpers, and the rest use TryGet
        /// helpers whose results are nullable.
        /// </summary>
        internal PhaseDefinition(JsonElement json)
        {
        	this.ChargingState = global::Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.EvChargingStateJsonSerializer.GetEvChargingState(json, "chargingState");
        	this.EndDate = global::Torrinix.Text.Json.JsonElementExtensions.GetInt64(json, "end");
        	this.EndSoC = global::Torrinix.Text.Json.JsonElementExtensions.TryGetDecimal(json, "e_soc");
        	this.EnergyWh = global::Torrinix.Text.Json.JsonElementExtensions.TryGetInt32(json, "energy");
        	this.MeterValues = global::Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.MeterValueTypeJsonSerializer.TryGetMeterValueTypeArray(json, "meterValues");
        	this.PhaseId = global::Torrinix.Text.Json.JsonElementExtensions.GetInt32(json, "phaseId");
        	this.StartDate = global::Torrinix.Text.Json.JsonElementExtensions.GetInt64(json, "start");
        	this.StartSoC = global::Torrinix.Text.Json.JsonElementExtensions.TryGetDecimal(json, "s_soc");
        	this.StoppedReason = global::Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.StoppedReasonJsonSerializer.TryGetStoppedReason(json, "stoppedReason");
        	this.TriggerReason = global::Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.TriggerReasonJsonSerializer.TryGetTriggerReason(json, "triggerReason");
        	this.TriggerSource = global::Torrinix.Actors.Devices.Selmelix.TriggerSourceJsonSerializer.TryGetTriggerSource(json, "triggerSource");
        }

        /// <summary>
        /// Reads the same members from child elements of xmlElement through nsmgr. Only the scalar
        /// lookups use defaultPrefix. The enum, list and trigger source members pass an empty
        /// prefix, so changing defaultPrefix does not affect them.
        /// </summary>
        internal PhaseDefinition(
            XmlElement xmlElement
            , string defaultPrefix
            , XmlNamespaceManager nsmgr)
        {
        	this.ChargingState = global::Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.EvChargingStateXmlSerializer.GetEvChargingStateFromElement(xmlElement, "chargingState", "", nsmgr);
        	this.EndDate = global::System.Xml.Serialization.XmlElementExtensions.GetInt64FromElement(xmlElement, "end", defaultPrefix, nsmgr);
        	this.EndSoC = global::System.Xml.Serialization.XmlElementExtensions.TryGetDecimalFromElement(xmlElement, "e_soc", defaultPrefix, nsmgr);
        	this.EnergyWh = global::System.Xml.Serialization.XmlElementExtensions.TryGetInt32FromElement(xmlElement, "energy", defaultPrefix, nsmgr);
        	this.MeterValues = global::Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.MeterValueTypeXmlSerializer.TryGetMeterValueTypeArrayFromElement(xmlElement, "meterValues", "", nsmgr);
        	this.PhaseId = global::System.Xml.Serialization.XmlElementExtensions.GetInt32FromElement(xmlElement, "phaseId", defaultPrefix, nsmgr);
        	this.StartDate = global::System.Xml.Serialization.XmlElementExtensions.GetInt64FromElement(xmlElement, "start", defaultPrefix, nsmgr);
        	this.StartSoC = global::System.Xml.Serialization.XmlElementExtensions.TryGetDecimalFromElement(xmlElement, "s_soc", defaultPrefix, nsmgr);
        	this.StoppedReason = global::Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.StoppedReasonXmlSerializer.TryGetStoppedReasonFromElement(xmlElement, "stoppedReason", "", nsmgr);
        	this.TriggerReason = global::Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.TriggerReasonXmlSerializer.TryGetTriggerReasonFromElement(xmlElement, "triggerReason", "", nsmgr);
        	this.TriggerSource = global::Torrinix.Actors.Devices.Selmelix.TriggerSourceXmlSerializer.TryGetTriggerSourceFromElement(xmlElement, "triggerSource", "", nsmgr);
        }

        /// <summary>
        /// Writes the members as properties of a JSON object that the caller has already opened and
        /// must close; no start or end object token is written here. Nullable members go through
        /// the SafeWrite helpers, and every name matches what the JSON constructor reads.
        /// </summary>
        public void ToJson(global::System.Text.Json.Utf8JsonWriter writer)
        {
        	global::Torrinix.Text.Json.JsonElementExtensions.WriteStringEnum(writer, "chargingState", this.ChargingState);
        	global::Torrinix.Text.Json.JsonElementExtensions.SafeWriteDecimal(writer, "e_soc", this.EndSoC);
        	global::Torrinix.Text.Json.JsonElementExtensions.WriteInt64(writer, "end", this.EndDate);
        	global::Torrinix.Text.Json.JsonElementExtensions.SafeWriteInt32(writer, "energy", this.EnergyWh);
        	global::Torrinix.Text.Json.JsonElementExtensions.SafeWriteObjectArray(writer, "meterValues", this.MeterValues);
        	global::Torrinix.Text.Json.JsonElementExtensions.WriteInt32(writer, "phaseId", this.PhaseId);
        	global::Torrinix.Text.Json.JsonElementExtensions.SafeWriteDecimal(writer, "s_soc", this.StartSoC);
        	global::Torrinix.Text.Json.JsonElementExtensions.WriteInt64(writer, "start", this.StartDate);
        	global::Torrinix.Text.Json.JsonElementExtensions.SafeWriteStringEnum(writer, "stoppedReason", this.StoppedReason);
        	global::Torrinix.Text.Json.JsonElementExtensions.SafeWriteStringEnum(writer, "triggerReason", this.TriggerReason);
        	global::Torrinix.Text.Json.JsonElementExtensions.SafeWriteObject<global::Torrinix.Actors.Devices.Selmelix.ITriggerSource>(writer, "triggerSource", this.TriggerSource);
        }

        /// <summary>
        /// Attributes go out before any child element because XmlWriter accepts attributes only
        /// while the start tag is still open.
        /// </summary>
        public async ValueTask ToXmlAsync(XmlWriter writer)
        {
            await writer.WriteStartElementAsync(null, "PhaseDefinition", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
            await this.WriteXmlAttributesAsync(writer).ConfigureAwait(false);
            await this.WriteXmlElementsAsync(writer).ConfigureAwait(false);
            await writer.WriteEndElementAsync().ConfigureAwait(false);
        }

		/// <summary>
		/// The type has no XML attributes, so this returns a completed ValueTask without touching
		/// the writer. ToXmlAsync still calls it between the start tag and the children.
		/// </summary>
		public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
		{
			return default;
		}

        /// <summary>
        /// Each call is awaited before the next one starts, because an XmlWriter allows only one
        /// pending asynchronous operation at a time. Child elements use a null prefix and namespace
        /// and follow the same order as ToJson.
        /// </summary>
        public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
        {
        	await global::System.Xml.Serialization.AsyncXmlElementExtensions.WriteStringEnumToElementAsync(writer, "chargingState", null, null, this.ChargingState).ConfigureAwait(false);
        	await global::System.Xml.Serialization.AsyncXmlElementExtensions.SafeWriteDecimalToElementAsync(writer, "e_soc", null, null, this.EndSoC).ConfigureAwait(false);
        	await global::System.Xml.Serialization.AsyncXmlElementExtensions.WriteInt64ToElementAsync(writer, "end", null, null, this.EndDate).ConfigureAwait(false);
        	await global::System.Xml.Serialization.AsyncXmlElementExtensions.SafeWriteInt32ToElementAsync(writer, "energy", null, null, this.EnergyWh).ConfigureAwait(false);
        	await global::System.Xml.Serialization.AsyncXmlElementExtensions.SafeWriteObjectArrayToElementAsync(writer, "meterValues", null, null, this.MeterValues).ConfigureAwait(false);
        	await global::System.Xml.Serialization.AsyncXmlElementExtensions.WriteInt32ToElementAsync(writer, "phaseId", null, null, this.PhaseId).ConfigureAwait(false);
        	await global::System.Xml.Serialization.AsyncXmlElementExtensions.SafeWriteDecimalToElementAsync(writer, "s_soc", null, null, this.StartSoC).ConfigureAwait(false);
        	await global::System.Xml.Serialization.AsyncXmlElementExtensions.WriteInt64ToElementAsync(writer, "start", null, null, this.StartDate).ConfigureAwait(false);
        	await global::System.Xml.Serialization.AsyncXmlElementExtensions.SafeWriteStringEnumToElementAsync(writer, "stoppedReason", null, null, this.StoppedReason).ConfigureAwait(false);
        	await global::System.Xml.Serialization.AsyncXmlElementExtensions.SafeWriteStringEnumToElementAsync(writer, "triggerReason", null, null, this.TriggerReason).ConfigureAwait(false);
        	await global::System.Xml.Serialization.AsyncXmlElementExtensions.SafeWriteObjectToElementAsync<global::Torrinix.Actors.Devices.Selmelix.ITriggerSource>(writer, "triggerSource", null, null, this.TriggerSource).ConfigureAwait(false);
        }

		/// <summary>
		/// Required member: the public constructor gives it no default, and both reading
		/// constructors use a Get helper for it rather than a TryGet one.
		/// </summary>
		[global::System.Text.Json.Serialization.JsonPropertyName("chargingState")]
		[XmlElement(ElementName = "chargingState")]
		public global::Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.EvChargingState ChargingState { get => this.chargingState; init => this.chargingState = value; }


		/// <remarks>
		/// Properti ini dapat bernilai <see langword="null"/>.
		/// </remarks>
		[global::System.Text.Json.Serialization.JsonPropertyName("e_soc")]
		[XmlElement(ElementName = "e_soc")]
		public global::System.Nullable<decimal> EndSoC { get => this.endSoC; init => this.endSoC = value; }


		[global::System.Text.Json.Serialization.JsonPropertyName("end")]
		[XmlElement(ElementName = "end")]
		public long EndDate { get => this.endDate; init => this.endDate = value; }


		/// <remarks>
		/// Properti ini dapat bernilai <see langword="null"/>.
		/// </remarks>
		[global::System.Text.Json.Serialization.JsonPropertyName("energy")]
		[XmlElement(ElementName = "energy")]
		public global::System.Nullable<int> EnergyWh { get => this.energyWh; init => this.energyWh = value; }


		/// <remarks>
		/// Properti ini dapat bernilai <see langword="null"/>.
		/// </remarks>
		[global::System.Text.Json.Serialization.JsonPropertyName("meterValues")]
		[XmlElement(ElementName = "meterValues")]
		public global::System.Collections.Generic.IReadOnlyList<global::Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.IMeterValueType>? MeterValues { get => this.meterValues; init => this.meterValues = value; }


		[global::System.Text.Json.Serialization.JsonPropertyName("phaseId")]
		[XmlElement(ElementName = "phaseId")]
		public int PhaseId { get => this.phaseId; init => this.phaseId = value; }


		/// <remarks>
		/// Properti ini dapat bernilai <see langword="null"/>.
		/// </remarks>
		[global::System.Text.Json.Serialization.JsonPropertyName("s_soc")]
		[XmlElement(ElementName = "s_soc")]
		public global::System.Nullable<decimal> StartSoC { get => this.startSoC; init => this.startSoC = value; }


		/// <summary>
		/// Required, like EndDate, and carried under "start". Nothing here relates its value to
		/// EndDate.
		/// </summary>
		[global::System.Text.Json.Serialization.JsonPropertyName("start")]
		[XmlElement(ElementName = "start")]
		public long StartDate { get => this.startDate; init => this.startDate = value; }


		/// <remarks>
		/// Properti ini dapat bernilai <see langword="null"/>.
		/// </remarks>
		[global::System.Text.Json.Serialization.JsonPropertyName("stoppedReason")]
		[XmlElement(ElementName = "stoppedReason")]
		public global::Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.StoppedReason? StoppedReason { get => this.stoppedReason; init => this.stoppedReason = value; }


		/// <remarks>
		/// Properti ini dapat bernilai <see langword="null"/>.
		/// </remarks>
		[global::System.Text.Json.Serialization.JsonPropertyName("triggerReason")]
		[XmlElement(ElementName = "triggerReason")]
		public global::Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.TriggerReason? TriggerReason { get => this.triggerReason; init => this.triggerReason = value; }


		/// <remarks>
		/// Properti ini dapat bernilai <see langword="null"/>.
		/// </remarks>
		[global::System.Text.Json.Serialization.JsonPropertyName("triggerSource")]
		[XmlElement(ElementName = "triggerSource")]
		public global::Torrinix.Actors.Devices.Selmelix.ITriggerSource? TriggerSource { get => this.triggerSource; init => this.triggerSource = value; }

        /// <summary>
        /// Because the record is sealed, a non-null other is always exactly a PhaseDefinition. The
        /// method returns false as soon as any of the three member groups differs.
        /// </summary>
        public bool Equals(PhaseDefinition? other)
        {
            if (other is not { } that)
            {
                return false;
            }

            // The comparer compares tuple elements pairwise, so a nullable member matches when
            // both sides are null or both hold equal values; for example, 1.0m and 1.00m count as
            // equal.
            var currentComparer = StructuralComparisons.StructuralEqualityComparer;

			if (!((IStructuralEquatable)(this.ChargingState, this.EndSoC, this.EndDate, this.EnergyWh, this.PhaseId, this.StartSoC, this.StartDate)).Equals((that.ChargingState, that.EndSoC, that.EndDate, that.EnergyWh, that.PhaseId, that.StartSoC, that.StartDate), currentComparer)) { return false; }
			// The leading 0 is the same constant on both sides and never changes the result. The
			// two reasons and the trigger source decide this step.
			if (!((IStructuralEquatable)(0, this.StoppedReason, this.TriggerReason, this.TriggerSource)).Equals((0, that.StoppedReason, that.TriggerReason, that.TriggerSource), currentComparer)) { return false; }
			// MeterValues stays out of the tuples and is checked last through AreSequenceEqual.
			// GetHashCode hashes it with the matching sequence helper.
			if (!((IEnumerable<global::Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.IMeterValueType>?)this.MeterValues).AreSequenceEqual(that.MeterValues, null)) { return false; }

            return true;
        }

        /// <summary>
        /// Sums partial hashes of the same three member groups that Equals compares, so records
        /// that Equals accepts hash alike provided the sequence hash agrees with AreSequenceEqual.
        /// </summary>
        public override int GetHashCode()
        {
            // Overflow wraps instead of throwing; for example, partial hashes of int.MaxValue and
            // 1 add up to int.MinValue.
            unchecked
            {
                int hashCode = ((IStructuralEquatable)(this.ChargingState, this.EndSoC, this.EndDate, this.EnergyWh, this.PhaseId, this.StartSoC, this.StartDate)).GetHashCode(StructuralComparisons.StructuralEqualityComparer);
				hashCode += ((IStructuralEquatable)(0, this.StoppedReason, this.TriggerReason, this.TriggerSource)).GetHashCode(StructuralComparisons.StructuralEqualityComparer);
				hashCode += ((IEnumerable<global::Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.IMeterValueType>?)this.MeterValues).GetSequentalHashCode();

                return hashCode;
            }
        }

      	/// <summary>
      	/// Menampilkan secara (teks) cantik instans dari <see cref="PhaseDefinition"/>.
      	/// </summary>
      	public override string ToString()
      	{
      		// Produces text such as "PhaseDefinition { ChargingState = ..., TriggerSource = ...
      		// }". A space always precedes the closing brace because PrintMembers always returns
      		// true.
      		var builder = new System.Text.StringBuilder();
      		builder.Append(nameof(PhaseDefinition));
      		builder.Append(" { ");
      		if (this.PrintMembers(builder))
      		{
      			builder.Append(' ');
      		}
      		builder.Append('}');

      		return builder.ToString();
      	}

        private bool PrintMembers(System.Text.StringBuilder builder)
        {
	        // Throws InsufficientExecutionStackException when the stack is nearly exhausted, which
	        // stops deep recursion through nested members' ToString calls from overflowing the
	        // stack.
	        System.Runtime.CompilerServices.RuntimeHelpers.EnsureSufficientExecutionStack();
			builder.Append("ChargingState");
			builder.Append(" = ");
			builder.Append(this.ChargingState.ToString());
			builder.Append(", ");
			builder.Append("EndSoC");
			builder.Append(" = ");
			// Nullable<T>.ToString yields an empty string when there is no value, so a missing
			// EndSoC prints nothing after the equals sign.
			builder.Append(this.EndSoC.ToString());
			builder.Append(", ");
			builder.Append("EndDate");
			builder.Append(" = ");
			builder.Append(this.EndDate.ToString());
			builder.Append(", ");
			builder.Append("EnergyWh");
			builder.Append(" = ");
			builder.Append(this.EnergyWh.ToString());
			builder.Append(", ");
			builder.Append("MeterValues");
			builder.Append(" = ");
			// The list is appended as a single object. A null list adds nothing; otherwise the
			// list's own ToString is used, not each meter value.
			builder.Append(this.MeterValues);
			builder.Append(", ");
			builder.Append("PhaseId");
			builder.Append(" = ");
			builder.Append(this.PhaseId.ToString());
			builder.Append(", ");
			builder.Append("StartSoC");
			builder.Append(" = ");
			builder.Append(this.StartSoC.ToString());
			builder.Append(", ");
			builder.Append("StartDate");
			builder.Append(" = ");
			builder.Append(this.StartDate.ToString());
			builder.Append(", ");
			builder.Append("StoppedReason");
			builder.Append(" = ");
			builder.Append(this.StoppedReason.ToString());
			builder.Append(", ");
			builder.Append("TriggerReason");
			builder.Append(" = ");
			builder.Append(this.TriggerReason.ToString());
			builder.Append(", ");
			builder.Append("TriggerSource");
			builder.Append(" = ");
			// TriggerSource is also appended as an object and prints nothing when null.
			builder.Append(this.TriggerSource);

            return true;
        }

		/// <summary>
		/// These readonly fields are set only by the constructors and init accessors. The copy
		/// constructor copies them as they are.
		/// </summary>
		private readonly global::Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.EvChargingState chargingState;
		private readonly global::System.Nullable<decimal> endSoC;
		private readonly long endDate;
		private readonly global::System.Nullable<int> energyWh;
		/// <summary>
		/// Holds whatever list was assigned: the public constructor stores an immutable snapshot,
		/// while the init accessor and copy constructor keep the given reference.
		/// </summary>
		private readonly global::System.Collections.Generic.IReadOnlyList<global::Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.IMeterValueType>? meterValues;
		private readonly int phaseId;
		private readonly global::System.Nullable<decimal> startSoC;
		private readonly long startDate;
		private readonly global::System.Nullable<global::Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.StoppedReason> stoppedReason;
		private readonly global::System.Nullable<global::Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.TriggerReason> triggerReason;
		private readonly global::Torrinix.Actors.Devices.Selmelix.ITriggerSource? triggerSource;

        /// <summary>
        /// Fixed to PhaseDefinition; since the record is sealed, no derived type can supply
        /// another.
        /// </summary>
        private System.Type EqualityContract
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
            get => typeof(PhaseDefinition);
        }
    }

}

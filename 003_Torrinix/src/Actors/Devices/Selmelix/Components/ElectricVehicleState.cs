namespace Torrinix.Actors.Devices.Selmelix.Components
{
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using System.Text;
    using System.Text.Json;
    using System.Text.Json.Serialization;
    using System.Threading.Tasks;
    using System.Xml;
    using System.Xml.Serialization;

    using Torrinix.Graph;
    using Torrinix.Text.Json;

    /// <summary>
    ///   This class represents a load of electric vehicles.
    ///   <para>
    ///     A load of electric vehicles,
    ///     e.g., a “fleet” (of school busses) or “station” (containing multiple charging ports).
    ///   </para>
    /// </summary>
    [XmlTypeAttribute(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "ElectricVehicleState")]
    public sealed record ElectricVehicleState : Electrical, IElectricVehicleState
    {
        #region Fields

        /// <summary>
        ///   Type of EV present at this load.
        /// </summary>
        private readonly EvType? type;

        /// <summary>
        ///   Indicates whether the EVSE is charging, discharging, or in a <see cref="ChargingState.Idle" />.
        /// </summary>
        private readonly ChargingState? chargingState;

        #endregion //Fields

#if NET6_0_OR_GREATER
        /// <summary>
        /// Gets the equality contract for this instance.
        /// </summary>
        /// <value>
        /// The equality contract.
        /// </value>
        protected override System.Type? EqualityContract => typeof(ElectricVehicleState);
#endif

        #region Constructors

        /// <summary>
        ///   Initializes a new instance of the <see cref="ElectricVehicleState" /> class.
        /// </summary>
        public ElectricVehicleState(
            string id,
            ChargingState? chargingState = default,
            double? current = default,
            double? energy = default,
            double? energyRemaining = default,
            double? power = default,
            double? powerReserve = default,
            double? sOC = default,
            EvType? type = default,
            double? voltage = default)
            : base(id, current, energy, energyRemaining, power, powerReserve, sOC, voltage)
        {
            Type = type;
            ChargingState = chargingState;
        }

        /// <summary>
        ///   Reads the JSON element to initialize a new instance of the <see cref="ElectricVehicleState" /> class.
        /// </summary>
        /// <param name="json">JSON element containing the fields to initialize from.</param>
        internal ElectricVehicleState(JsonElement json)
            : base(json)
        {
            this.chargingState = ChargingStateJsonSerializer.TryGetChargingState(json, "state");
            this.type = EvTypeJsonSerializer.TryGetEvType(json, "currentType");
        }

        /// <summary>
        ///   Reads the XML element to initialize a new instance of the <see cref="ElectricVehicleState" /> class.
        /// </summary>
        /// <param name="xmlElement">XML element containing the fields to initialize from.</param>
        /// <param name="defaultPrefix">The default prefix.</param>
        /// <param name="nsmgr">The namespace resolver.</param>
        internal ElectricVehicleState(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
            : base(xmlElement, defaultPrefix, nsmgr)
        {
            this.chargingState = ChargingStateXmlSerializer.TryGetChargingStateFromElement(xmlElement, "state", defaultPrefix, nsmgr);
            this.type = EvTypeXmlSerializer.TryGetEvTypeFromElement(xmlElement, "currentType", defaultPrefix, nsmgr);
        }

        #endregion //Constructors

        #region Properties

        /// <summary>
        ///   Gets the type of EV present at this load.
        /// </summary>
        /// <remarks>
        ///   <para><b>XSD Type:</b> EvType</para>
        /// </remarks>
        [JsonPropertyName("currentType")]
        [XmlElement("currentType")]
        public EvType? Type
        {
            get => this.type;
            init => this.type = value;
        }

        /// <summary>
        ///   Gets the indicating whether the EVSE is charging, discharging, or in a <see cref="ChargingState.Idle" /> state.
        /// </summary>
        /// <remarks>
        ///   <para><b>XSD Type:</b> EvChargeStateType</para>
        /// </remarks>
        [JsonPropertyName("state")]
        [XmlElement("state")]
        public ChargingState? ChargingState
        {
            get => this.chargingState;
            init => this.chargingState = value;
        }

        #endregion //Properties

        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <returns>
        /// A string that represents the current object.
        /// </returns>
        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
#if NET7_0_OR_GREATER
            builder.Append(nameof(ElectricVehicleState));
#else
            builder.Append("ElectricVehicleState");
#endif
            builder.Append(" { ");
            if (PrintMembers(builder))
            {
                builder.Append(' ');
            }

            builder.Append('}');
            return builder.ToString();
        }

        /// <summary>
        /// Prints the members.
        /// </summary>
        /// <param name="builder">The builder.</param>
        /// <returns></returns>
        [CompilerGenerated]
        protected override bool PrintMembers(StringBuilder builder)
        {
            if (base.PrintMembers(builder))
            {
                builder.Append(", ");
            }

            builder.Append("Type = ");
            builder.Append(this.Type.ToString());
            builder.Append(", ChargingState = ");
            builder.Append(this.ChargingState.ToString());
            return true;
        }

        /// <summary>
        /// Returns a hash code for this instance.
        /// </summary>
        /// <returns>
        /// A hash code for this instance, suitable for use in hashing algorithms and data structures like a hash table.
        /// </returns>
        [CompilerGenerated]
        public override int GetHashCode()
        {
            return (((base.GetHashCode() * -1521134295) + EqualityComparer<EvType?>.Default.GetHashCode(this.type)) * -1521134295)
                + EqualityComparer<ChargingState?>.Default.GetHashCode(this.chargingState);
        }

        /// <summary>
        /// Determines whether the specified <see cref="ElectricVehicleState" />, is equal to this instance.
        /// </summary>
        /// <param name="other">The <see cref="ElectricVehicleState" /> to compare with this instance.</param>
        /// <returns>
        ///   <c>true</c> if the specified <see cref="ElectricVehicleState" /> is equal to this instance; otherwise, <c>false</c>.
        /// </returns>
        [MethodImpl(MethodImplOptions.AggressiveOptimization)]
        public bool Equals(ElectricVehicleState? other) =>
            ReferenceEquals(this, other) || (base.Equals((Electrical?)other)
                && EqualityComparer<EvType?>.Default.Equals(this.type, other.type)
                && EqualityComparer<ChargingState?>.Default.Equals(this.chargingState, other.chargingState));

        /// <summary>
        /// Writes the <see cref="ElectricVehicleState" /> to as a JSON instance.
        /// </summary>
        /// <param name="writer"><see cref="Utf8JsonWriter" /> to write to.</param>
        public override void ToJson(Utf8JsonWriter writer)
        {
            base.ToJson(writer);
            writer.SafeWriteStringEnum("currentType", this.Type);
            writer.SafeWriteStringEnum("state", this.ChargingState);
        }

        /// <summary>
        /// Serializes this object to XML using the provided writer.
        /// </summary>
        /// <param name="writer">The XML writer to write to.</param>
        /// <returns>
        /// A <see cref="ValueTask"/> representing the asynchronous operation.
        /// </returns>
        public override async ValueTask ToXmlAsync(XmlWriter writer)
        {
            await writer.WriteStartElementAsync(null, nameof(ElectricVehicleState), "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
            await this.WriteXmlAttributesAsync(writer).ConfigureAwait(false);
            await this.WriteXmlElementsAsync(writer).ConfigureAwait(false);
            await writer.WriteEndElementAsync().ConfigureAwait(false);
        }

        /// <summary>
        /// Writes the child XML elements to the provided writer.
        /// </summary>
        /// <param name="writer">The writer.</param>
        /// <returns>
        /// A <see cref="ValueTask"/> representing the asynchronous operation.
        /// </returns>
        public override async ValueTask WriteXmlElementsAsync(XmlWriter writer)
        {
            await base.WriteXmlElementsAsync(writer).ConfigureAwait(false);
            await writer.SafeWriteStringEnumToElementAsync("currentType", default(string), default, this.Type).ConfigureAwait(false);
            await writer.SafeWriteStringEnumToElementAsync("state", default(string), default, this.ChargingState).ConfigureAwait(false);
        }

        /// <summary>
        /// Deep clone.
        /// </summary>
        /// <returns>
        /// A new record which is a deep copy of the current instance.
        /// </returns>
        private ElectricVehicleState(ElectricVehicleState original)
            : base(original)
        {
            this.type = original.type;
            this.chargingState = original.chargingState;
        }
    }
}

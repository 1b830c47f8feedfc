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
    ///   This class represents a system of photo voltaics.
    ///   <para>
    ///     A system of photo voltaics or small-scale solar generators, e.g., rooftop panels,
    ///     that can be hierarchically related to each other.
    ///   </para>
    /// </summary>
    [XmlTypeAttribute(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "PhotoVoltaic")]
    public sealed record PhotoVoltaic : Electrical, IPhotoVoltaic
    {
        #region Fields

        /// <summary>
        ///   Real power being produced by resource, for generator
        ///   Real power drawn by resource, for load.
        ///   In kW.
        /// </summary>
        private readonly double? activePower;

        /// <summary>
        ///   Percentage to reduce the available power.
        /// </summary>
        private readonly double? curtail;

        /// <summary>
        ///   Reactive power being produced by resource, for generator
        ///   Reactive power drawn by resource, for load.
        ///   In var.
        /// </summary>
        private readonly double? reactivePower;

        /// <summary>
        ///   State of communication between physically interconnected devices.
        /// </summary>
        private readonly CommunicationState communicationState;

        #endregion //Fields

#if NET6_0_OR_GREATER
        /// <summary>
        /// Gets the equality contract for this instance.
        /// </summary>
        /// <value>
        /// The equality contract.
        /// </value>
        protected override System.Type? EqualityContract => typeof(PhotoVoltaic);
#endif

        #region Constructors

        /// <summary>
        ///   Initializes a new instance of the <see cref="PhotoVoltaic" /> class.
        /// </summary>
        public PhotoVoltaic(
            CommunicationState communicationState,
            string id,
            double? activePower = default,
            double? current = default,
            double? curtail = default,
            double? energy = default,
            double? energyRemaining = default,
            double? power = default,
            double? powerReserve = default,
            double? reactivePower = default,
            double? sOC = default,
            double? voltage = default)
            : base(id, current, energy, energyRemaining, power, powerReserve, sOC, voltage)
        {
            ActivePower = activePower;
            Curtail = curtail;
            ReactivePower = reactivePower;
            CommunicationState = communicationState;
        }

        /// <summary>
        ///   Reads the JSON element to initialize a new instance of the <see cref="PhotoVoltaic" /> class.
        /// </summary>
        /// <param name="json">JSON element containing the fields to initialize from.</param>
        internal PhotoVoltaic(JsonElement json)
            : base(json)
        {
            this.activePower = json.TryGetDouble("activePower");
            this.CommunicationState = CommunicationStateJsonSerializer.GetCommunicationState(json, "state");
            this.curtail = json.TryGetDouble("curtail");
            this.reactivePower = json.TryGetDouble("reactivePower");
        }

        /// <summary>
        ///   Reads the XML element to initialize a new instance of the <see cref="PhotoVoltaic" /> class.
        /// </summary>
        /// <param name="xmlElement">XML element containing the fields to initialize from.</param>
        /// <param name="defaultPrefix">The default prefix.</param>
        /// <param name="nsmgr">The namespace resolver.</param>
        internal PhotoVoltaic(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
            : base(xmlElement, defaultPrefix, nsmgr)
        {
            this.activePower = xmlElement.TryGetDoubleFromElement("activePower", defaultPrefix, nsmgr);
            CommunicationState = CommunicationStateXmlSerializer.GetCommunicationStateFromElement(xmlElement, "state", defaultPrefix, nsmgr);
            this.curtail = xmlElement.TryGetDoubleFromElement("curtail", defaultPrefix, nsmgr);
            this.reactivePower = xmlElement.TryGetDoubleFromElement("reactivePower", defaultPrefix, nsmgr);
        }

        #endregion //Constructors

        #region Properties

        /// <summary>
        ///   Gets the real power being produced by resource, for generator
        ///   Real power drawn by resource, for load.
        ///   <para>In kW.</para>
        /// </summary>
        /// <remarks>
        ///   <para><b>XSD Type:</b> double</para>
        /// </remarks>
        [JsonPropertyName("activePower")]
        [XmlElementAttribute("activePower")]
        public double? ActivePower
        {
            get => this.activePower;
            init => this.activePower = value;
        }

        /// <summary>
        ///   Gets the percentage to reduce the available power.
        /// </summary>
        /// <remarks>
        ///   <para><b>XSD Type:</b> double</para>
        /// </remarks>
        [JsonPropertyName("curtail")]
        [XmlElementAttribute("curtail")]
        public double? Curtail
        {
            get => this.curtail;
            init => this.curtail = value;
        }

        /// <summary>
        ///   Gets the reactive power being produced by resource, for generator
        ///   Reactive power drawn by resource, for load.
        ///   <para>In var.</para>
        /// </summary>
        /// <remarks>
        ///   <para><b>XSD Type:</b> double</para>
        /// </remarks>
        [JsonPropertyName("reactivePower")]
        [XmlElementAttribute("reactivePower")]
        public double? ReactivePower
        {
            get => this.reactivePower;
            init => this.reactivePower = value;
        }

        /// <summary>
        ///   Gets the state of communication between physically interconnected devices.
        /// </summary>
        /// <remarks>
        ///   <para><b>XSD Type:</b> CommunicationState</para>
        /// </remarks>
        [JsonPropertyName("state")]
        [XmlElement("state")]
        public CommunicationState CommunicationState
        {
            get => this.communicationState;
            init => this.communicationState = value;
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
            builder.Append(nameof(PhotoVoltaic));
#else
            builder.Append("PhotoVoltaic");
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

            builder.Append("ActivePower = ");
            builder.Append(this.ActivePower.ToString());
            builder.Append(", Curtail = ");
            builder.Append(this.Curtail.ToString());
            builder.Append(", ReactivePower = ");
            builder.Append(this.ReactivePower.ToString());
            builder.Append(", CommunicationState = ");
            builder.Append(this.CommunicationState.ToString());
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
            return (((((((base.GetHashCode() * -1521134295) + EqualityComparer<double?>.Default.GetHashCode(this.activePower)) * -1521134295)
                    + EqualityComparer<double?>.Default.GetHashCode(this.curtail)) * -1521134295) + EqualityComparer<double?>.Default.GetHashCode(this.reactivePower))
                * -1521134295) + EqualityComparer<CommunicationState>.Default.GetHashCode(this.communicationState);
        }

        /// <summary>
        /// Determines whether the specified <see cref="PhotoVoltaic" />, is equal to this instance.
        /// </summary>
        /// <param name="other">The <see cref="PhotoVoltaic" /> to compare with this instance.</param>
        /// <returns>
        ///   <c>true</c> if the specified <see cref="PhotoVoltaic" /> is equal to this instance; otherwise, <c>false</c>.
        /// </returns>
        [MethodImpl(MethodImplOptions.AggressiveOptimization)]
        public bool Equals(PhotoVoltaic? other) =>
            ReferenceEquals(this, other) || (base.Equals((Electrical?)other)
                && EqualityComparer<double?>.Default.Equals(this.activePower, other.activePower)
                && EqualityComparer<double?>.Default.Equals(this.curtail, other.curtail)
                && EqualityComparer<double?>.Default.Equals(this.reactivePower, other.reactivePower)
                && EqualityComparer<CommunicationState>.Default.Equals(this.communicationState, other.communicationState));

        /// <summary>
        /// Writes the <see cref="PhotoVoltaic" /> to as a JSON instance.
        /// </summary>
        /// <param name="writer"><see cref="Utf8JsonWriter" /> to write to.</param>
        public override void ToJson(Utf8JsonWriter writer)
        {
            base.ToJson(writer);
            writer.SafeWriteDouble("activePower", this.ActivePower);
            writer.SafeWriteDouble("curtail", this.Curtail);
            writer.SafeWriteDouble("reactivePower", this.ReactivePower);
            writer.WriteEnum("state", this.CommunicationState);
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
            await writer.WriteStartElementAsync(null, nameof(PhotoVoltaic), "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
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
            await writer.SafeWriteDoubleToElementAsync("activePower", default(string), default, this.ActivePower).ConfigureAwait(false);
            await writer.SafeWriteDoubleToElementAsync("curtail", default(string), default, this.Curtail).ConfigureAwait(false);
            await writer.SafeWriteDoubleToElementAsync("reactivePower", default(string), default, this.ReactivePower).ConfigureAwait(false);
            await writer.WriteEnumToElementAsync("state", default(string), default, this.CommunicationState).ConfigureAwait(false);
        }

        /// <summary>
        /// Deep clone.
        /// </summary>
        /// <returns>
        /// A new record which is a deep copy of the current instance.
        /// </returns>
        private PhotoVoltaic(PhotoVoltaic original)
            : base(original)
        {
            this.activePower = original.activePower;
            this.curtail = original.curtail;
            this.reactivePower = original.reactivePower;
            this.communicationState = original.communicationState;
        }
    }
}

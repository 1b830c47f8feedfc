/*
 * Carries a list of controls as the "data" member of a response record whose other members come
 * from HesApplicationResponse, and converts it between objects, JSON and XML. Each way in (public
 * constructor, JSON element, XML element) runs the base constructor first and then fills Controls.
 * The writers emit the base members before "data". Controls is init-only and the copy constructor
 * reuses the same list, so copies made with "with" share it.
 */
using System; using System.Buffers; using System.Collections.Concurrent; using System.Collections.Generic; using System.Diagnostics; using System.IO; using System.Text; using System.Text.Json; using System.Text.Json.Serialization; using System.Threading.Tasks; using System.Xml; using System.Xml.Serialization; using Microsoft.Graph; using System.Collections.Immutable; using Torrinix.Text.Json; using Torrinix.Actors.Devices.Selmelix.Controls; namespace Torrinix.Actors.HesApplications {
    [System.Xml.Serialization.XmlType(Namespace="urn:ieee:std:2030.5:ns", TypeName="HesApplicationGetControlsResponse")]
public sealed record HesApplicationGetControlsResponse  : HesApplicationResponse , IHesApplicationGetControlsResponse {
        protected override System.Type EqualityContract => typeof(HesApplicationGetControlsResponse);
        /// <summary>
        /// A non-null sequence is enumerated once into an ImmutableArray, so later changes to a
        /// mutable source never reach this record. Null stays null rather than becoming an empty
        /// list.
        /// </summary>
        public HesApplicationGetControlsResponse (Guid installationId, System.Collections.Generic.IEnumerable<Torrinix.Actors.Devices.Selmelix.Controls.IControl>? controls = null) : base (installationId) {
            this.Controls = controls == null ? null : System.Collections.Immutable.ImmutableArray.ToImmutableArray(controls);
        }
        internal HesApplicationGetControlsResponse (JsonElement json) : base (json) {
           this.Controls = ControlJsonSerializer.TryGetControlArray(json, "data");
    }
        /// <summary>
        /// The base reads its members with defaultPrefix, but "data" is looked up with an empty
        /// prefix and the shared nsmgr.
        /// </summary>
        internal HesApplicationGetControlsResponse (System.Xml.XmlElement xmlElement, String defaultPrefix, XmlNamespaceManager nsmgr) : base (xmlElement, defaultPrefix, nsmgr) {
           this.Controls = ControlXmlSerializer.TryGetControlArrayFromElement(xmlElement, "data", @"", nsmgr);
    }
        public override void ToJson(Utf8JsonWriter writer) {
            base.ToJson(writer);
            writer.SafeWriteObjectArray("data", this.Controls);
        }
        /// <summary>
        /// Attributes must be written before any child element, because XmlWriter refuses
        /// attributes once element content has started. The order of these awaits therefore
        /// matters.
        /// </summary>
        public override async ValueTask ToXmlAsync(System.Xml.XmlWriter writer) {
            await writer.WriteStartElementAsync(null, "HesApplicationGetControlsResponse", @"urn:ieee:std:2030.5:ns").ConfigureAwait(false);
            await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
            await WriteXmlElementsAsync(writer).ConfigureAwait(false);
            await writer.WriteEndElementAsync().ConfigureAwait(false);
        }
        public override async ValueTask WriteXmlElementsAsync(System.Xml.XmlWriter writer) {
            await base.WriteXmlElementsAsync(writer).ConfigureAwait(false);
            await writer.SafeWriteObjectArrayToElementAsync("data", null, null, this.Controls).ConfigureAwait(false);
        }
        [JsonPropertyName("data")]
        [XmlElement("data")]
        public System.Collections.Generic.IReadOnlyList<Torrinix.Actors.Devices.Selmelix.Controls.IControl>? Controls {
            get {
                return this.controls;
            }
            init {
                this.controls = value;
            }
        }
        /// <summary>
        /// Computed on every read rather than stored, so neither a with-expression nor an init
        /// accessor can change it.
        /// </summary>
        [JsonPropertyName("type")]
        [XmlElement("type")]
        public override HesApplicationResponseType Type => HesApplicationResponseType.GetControlsResponse;
#region auto generated
        private readonly System.Collections.Generic.IReadOnlyList<Torrinix.Actors.Devices.Selmelix.Controls.IControl>? controls;
        public override String ToString () {
            var builder = new StringBuilder();
            builder.Append("HesApplicationGetControlsResponse");
            builder.Append(" { ");
            if (PrintMembers(builder)) builder.Append(' ');
            builder.Append('}');
            return builder.ToString();
        }
        protected override Boolean PrintMembers (StringBuilder builder) {
            if (base.PrintMembers(builder)) builder.Append(", ");
            builder.Append("Controls = ");
            // Append(object) prints whatever the list's own ToString returns, so element contents
            // show only if that list type prints them.
            builder.Append(Controls);
            return true;
        }
        /// <summary>
        /// Type is fixed for this record, so between two instances that check always passes. The
        /// outcome is decided by AreSequenceEqual on the two Controls lists.
        /// </summary>
        public Boolean Equals (HesApplicationGetControlsResponse? other) {
            return other is not null && ((System.Collections.IStructuralEquatable)System.ValueTuple.Create(Type)).Equals(System.ValueTuple.Create(other.Type), System.Collections.StructuralComparisons.StructuralEqualityComparer) && System.EnumerableExtensions.AreSequenceEqual(Controls, other.Controls);
        }
        /// <summary>
        /// Adds the hash of Type to the sequence hash of Controls, the same two inputs that Equals
        /// compares.
        /// </summary>
        public override Int32 GetHashCode () => ((System.Collections.IStructuralEquatable)System.ValueTuple.Create(Type)).GetHashCode(System.Collections.StructuralComparisons.StructuralEqualityComparer) + System.EnumerableExtensions.GetSequentalHashCode(Controls);
        /// <summary>
        /// Used by with-expressions. It copies the reference to the controls list, so the copy and
        /// the original share one list.
        /// </summary>
        private HesApplicationGetControlsResponse (HesApplicationGetControlsResponse original) : base (original) {
            this.controls = original.controls;
        }
#endregion
}
}

/*
 * Holds an optional number and an optional Periods value as an immutable record, and converts it
 * to and from JSON and XML under the element name Trial in the urn:ieee:std:2030.5:ns namespace.
 * Values arrive through the public constructor or through the internal JSON and XML constructors.
 * The two static classes at the end are extension wrappers that call those internal constructors
 * directly or pass them as factories to generic helpers. Both writers emit number before period.
 * Equality, hashing and ToString are written out by hand over the two backing fields.
 */
using System; using System.Buffers; using System.Collections.Concurrent; using System.Collections.Generic; using System.Diagnostics; using System.IO; using System.Text; using System.Text.Json; using System.Text.Json.Serialization; using System.Threading.Tasks; using System.Xml; using System.Xml.Serialization; using Microsoft.Graph; using Torrinix.Text.Json; namespace Torrinix.Actors.HesApplications {
    [System.Xml.Serialization.XmlType(Namespace="urn:ieee:std:2030.5:ns", TypeName="Trial")]
public sealed record Trial  : ITrial, Torrinix.Graph.IGraphSerializable, Torrinix.Graph.IXmlSerialize, Torrinix.Graph.IJsonSerialize  {
        /// <summary>
        /// Both arguments default to null, so new Trial() has neither a number nor a period.
        /// </summary>
        public Trial (Nullable<Int32> number = default, Nullable<Periods> period = default) {
            this.Number = number;
            this.Period = period;
        }
        /// <summary>
        /// Reads only the "number" and "period" properties of this object; this constructor looks
        /// at no other properties.
        /// </summary>
        internal Trial (JsonElement json) {
           this.Number = json.TryGetInt32("number");
           this.Period = PeriodsJsonSerializer.TryGetPeriods(json, "period");
    }
        /// <summary>
        /// The number element is looked up with defaultPrefix. The period element is looked up
        /// through PeriodsXmlSerializer with an empty prefix and the same nsmgr.
        /// </summary>
        internal Trial (System.Xml.XmlElement xmlElement, String defaultPrefix, XmlNamespaceManager nsmgr) {
           this.Number = xmlElement.TryGetInt32FromElement("number", defaultPrefix, nsmgr);
           this.Period = PeriodsXmlSerializer.TryGetPeriodsFromElement(xmlElement, "period", @"", nsmgr);
    }
        /// <summary>
        /// Writes the two properties, number first, with no object start or end. It must therefore
        /// be called while the enclosing JSON object is open, since Utf8JsonWriter does not accept
        /// a property outside an object.
        /// </summary>
        public void ToJson(Utf8JsonWriter writer) {
            writer.SafeWriteInt32("number", this.Number);
            writer.SafeWriteStringEnum("period", this.Period);
        }
        /// <summary>
        /// Opens a Trial element in the 2030.5 namespace and writes attributes before child
        /// elements, because XmlWriter accepts attributes only before element content. It then
        /// closes the element.
        /// </summary>
        public async ValueTask ToXmlAsync(System.Xml.XmlWriter writer) {
            await writer.WriteStartElementAsync(null, "Trial", @"urn:ieee:std:2030.5:ns").ConfigureAwait(false);
            await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
            await WriteXmlElementsAsync(writer).ConfigureAwait(false);
            await writer.WriteEndElementAsync().ConfigureAwait(false);
        }
        /// <summary>
        /// Trial has no XML attributes. Returning default gives an already completed ValueTask with
        /// no allocation, so the await in ToXmlAsync finishes at once.
        /// </summary>
        public ValueTask WriteXmlAttributesAsync(System.Xml.XmlWriter writer) {
            return default;
        }
        /// <summary>
        /// Same member order as ToJson, number then period, each written as a child element with
        /// null prefix and namespace arguments.
        /// </summary>
        public async ValueTask WriteXmlElementsAsync(System.Xml.XmlWriter writer) {
            await writer.SafeWriteInt32ToElementAsync("number", null, null, this.Number).ConfigureAwait(false);
            await writer.SafeWriteStringEnumToElementAsync("period", null, null, this.Period).ConfigureAwait(false);
        }
        /// <summary>
        /// JSON and XML both use the lower-case names "number" and "period", matching the literals
        /// the readers and writers use.
        /// </summary>
        [JsonPropertyName("number")]
        [XmlElement("number")]
        public Nullable<Int32> Number {
            get {
                return this.number;
            }
            init {
                this.number = value;
            }
        }
        [JsonPropertyName("period")]
        [XmlElement("period")]
        public Nullable<Periods> Period {
            get {
                return this.period;
            }
            init {
                this.period = value;
            }
        }
#region auto generated
        private readonly Nullable<Int32> number;
        private readonly Nullable<Periods> period;
        /// <summary>
        /// Trial is sealed, so this is always typeof(Trial), yet it still takes part in Equals and
        /// GetHashCode.
        /// </summary>
        private Type EqualityContract => typeof(Trial);
        /// <summary>
        /// For example, new Trial(3) prints "Trial { Number = 3, Period =  }", because an empty
        /// Nullable prints as an empty string. PrintMembers always returns true, so the space
        /// before the closing brace is always added.
        /// </summary>
        public override String ToString () {
            var builder = new StringBuilder();
            builder.Append("Trial");
            builder.Append(" { ");
            if (PrintMembers(builder)) builder.Append(' ');
            builder.Append('}');
            return builder.ToString();
        }
        private Boolean PrintMembers (StringBuilder builder) {
            // Throws InsufficientExecutionStackException when too little stack remains, before any
            // text is appended.
            System.Runtime.CompilerServices.RuntimeHelpers.EnsureSufficientExecutionStack();
            builder.Append("Number = ");
            builder.Append(Number.ToString());
            builder.Append(", Period = ");
            builder.Append(Period.ToString());
            return true;
        }
        /// <summary>
        /// Folds three hashes with m = -1521134295: (hash(typeof(Trial)) * m + hash(number)) * m +
        /// hash(period). An empty Nullable hashes as 0, so new Trial() reduces to
        /// hash(typeof(Trial)) * m * m.
        /// </summary>
        public override Int32 GetHashCode () => (EqualityComparer<Type>.Default.GetHashCode(EqualityContract) * -1521134295 + EqualityComparer<Nullable<Int32>>.Default.GetHashCode(number)) * -1521134295 + EqualityComparer<Nullable<Periods>>.Default.GetHashCode(period);
        /// <summary>
        /// A reference match returns true at once. Otherwise two nulls in the same field count as
        /// equal, and a null never equals a set value, so Trial(0) differs from Trial().
        /// </summary>
        public Boolean Equals (Trial? other) {
            return ReferenceEquals(this, other) || other is not null && this.EqualityContract == other.EqualityContract && EqualityComparer<Nullable<Int32>>.Default.Equals(number, other.number) && EqualityComparer<Nullable<Periods>>.Default.Equals(period, other.period);
        }
        /// <summary>
        /// Used by with-expressions. Both fields are value types, so the copy shares no state with
        /// the original.
        /// </summary>
        private Trial (Trial original) {
            this.number = original.number;
            this.period = original.period;
        }
#endregion
}
/// <summary>
/// JSON wrappers for Trial. GetTrial(element) calls the constructor, and the other overloads pass
/// the GetTrial method group to GetObject, TryGetObject or their array forms.
/// </summary>
public static class TrialJsonSerializer {
        /// <summary>
        /// The element passed in must itself be the object that holds "number" and "period".
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)] public static Trial GetTrial(this System.Text.Json.JsonElement element) => new Trial(element);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)] public static Trial GetTrial(this System.Text.Json.JsonElement element, String propertyName) => element.GetObject(propertyName, GetTrial);
        /// <summary>
        /// Same as GetTrial with a property name, but it goes through TryGetObject.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)] public static Trial TryGetTrial(this System.Text.Json.JsonElement element, String propertyName) => element.TryGetObject(propertyName, GetTrial);
        /// <summary>
        /// Treats element itself as a JSON array of Trial objects.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)] public static System.Collections.Generic.IReadOnlyList<Trial> GetTrialArray(this System.Text.Json.JsonElement element) => element.GetObjectArray(GetTrial);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)] public static System.Collections.Generic.IReadOnlyList<Trial> GetTrialArray(this System.Text.Json.JsonElement element, String propertyName) => element.GetObjectArray(propertyName, GetTrial);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)] public static System.Collections.Generic.IReadOnlyList<Trial> TryGetTrialArray(this System.Text.Json.JsonElement element, String propertyName) => element.TryGetObjectArray(propertyName, GetTrial);
}
/// <summary>
/// XML wrappers for Trial. Each one fills a missing prefix with "ns" and a missing manager with one
/// built by DefaultNamespaceManager for "ns" and the 2030.5 namespace. It then calls the
/// constructor or a generic helper.
/// </summary>
public static class TrialXmlSerializer {
        /// <summary>
        /// The element-level overload. It hands the resolved prefix and manager to the internal XML
        /// constructor.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)] public static Trial GetTrialFromElement(this System.Xml.XmlElement xmlElement, String? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null) => new Trial(xmlElement, defaultPrefix ?? @"ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", @"urn:ieee:std:2030.5:ns"));
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)] public static Trial GetTrialFromElement(this System.Xml.XmlElement xmlElement, String propertyName, String? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null) => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? @"ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", @"urn:ieee:std:2030.5:ns"), GetTrialFromElement);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)] public static Trial TryGetTrialFromElement(this System.Xml.XmlElement xmlElement, String propertyName, String? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null) => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? @"ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", @"urn:ieee:std:2030.5:ns"), GetTrialFromElement);
        /// <summary>
        /// Requires propertyName; unlike TrialJsonSerializer, no overload reads the element itself
        /// as the array.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)] public static System.Collections.Generic.IReadOnlyList<Trial> GetTrialArrayFromElement(this System.Xml.XmlElement xmlElement, String propertyName, String? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null) => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? @"ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", @"urn:ieee:std:2030.5:ns"), GetTrialFromElement);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)] public static System.Collections.Generic.IReadOnlyList<Trial> TryGetTrialArrayFromElement(this System.Xml.XmlElement xmlElement, String propertyName, String? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null) => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? @"ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", @"urn:ieee:std:2030.5:ns"), GetTrialFromElement);
}
}

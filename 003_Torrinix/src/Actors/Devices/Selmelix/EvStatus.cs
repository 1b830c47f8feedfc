/*
 * Models an electric-vehicle subsystem status as an immutable record that extends SubsystemStatus
 * with one nullable ChargingState, and converts it between object, JSON and XML forms. Each reader
 * constructor and each writer calls the base first and then handles its own "state" member, so in
 * JSON and XML element output the base members come before "state". The equality, hashing and
 * printing members follow the same base-then-own order. The companion static class exposes JSON
 * parsing as extension methods on JsonElement.
 */
using Torrinix.Actors.Devices.Selmelix.Components;
using Torrinix.Text.Json;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix
{

    [XmlType(TypeName = "EvStatus", Namespace = "urn:ieee:std:2030.5:ns")]
    public sealed record EvStatus : SubsystemStatus, IEvStatus
    {
        [JsonPropertyName("state"), XmlElement("state")]
        public ChargingState? ChargingState { get; init; }

        /// <summary>
        /// Both arguments are optional, so new EvStatus() passes null alert codes to the base and
        /// leaves ChargingState null.
        /// </summary>
        public EvStatus(IEnumerable<string>? alertCodes=null, ChargingState? chargingState=null): base(alertCodes)
        {
            ChargingState = chargingState;
        }
        /// <summary>
        /// Reads the "state" property under the same name that JsonPropertyName declares and that
        /// ToJson writes, so reader and writer stay in step.
        /// </summary>
        internal EvStatus(JsonElement json): base(json)
        {
            ChargingState = json.TryGetChargingState("state");
        }
        internal EvStatus(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr): base(xmlElement, defaultPrefix, nsmgr)
        {
            // This lookup passes defaultPrefix, so the state element is matched the same way as the
            // base members.
            ChargingState = xmlElement.TryGetChargingStateFromElement("state", defaultPrefix, nsmgr);
        }

        /// <summary>
        /// The base members are written first, then "state" through the enum string helper.
        /// </summary>
        public override void ToJson(Utf8JsonWriter writer)
        {
            base.ToJson(writer);
            writer.SafeWriteStringEnum<ChargingState>("state", ChargingState);
        }

        public override async ValueTask ToXmlAsync(XmlWriter writer)
        {
            // Attributes are written before child elements because XmlWriter accepts attributes
            // only while the start tag is still open.
            await writer.WriteStartElementAsync(null, "EvStatus", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
            await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
            await WriteXmlElementsAsync(writer).ConfigureAwait(false);
            await writer.WriteEndElementAsync().ConfigureAwait(false);
        }

        public override async ValueTask WriteXmlElementsAsync(XmlWriter writer)
        {
            await base.WriteXmlElementsAsync(writer).ConfigureAwait(false);
            // With null prefix and namespace passed, the helper and the writer's current scope
            // decide how the "state" element is qualified.
            await writer.SafeWriteStringEnumToElementAsync<ChargingState>("state", null, null, ChargingState).ConfigureAwait(false);
        }

        public override string ToString()
        {
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("EvStatus");
            stringBuilder.Append(" { ");
            // PrintMembers here always returns true, so the trailing space is always added; a null
            // ChargingState prints as an empty string, ending the text with "ChargingState =  }".
            if (PrintMembers(stringBuilder))
                stringBuilder.Append(' ');
            stringBuilder.Append('}');
            return stringBuilder.ToString();
        }

        protected override bool PrintMembers(StringBuilder builder)
        {
            // The separator is added only when the base printed something, so the text never
            // begins with a stray comma.
            if (base.PrintMembers(builder))
                builder.Append(", ");
            builder.Append("ChargingState = ");
            builder.Append(ChargingState.ToString());
            return true;
        }

        public override int GetHashCode()
        {
            // Folds the ChargingState hash into the base hash with the same multiplier; a null
            // ChargingState contributes 0 through the default comparer.
            return base.GetHashCode() * -1521134295 + EqualityComparer<ChargingState?>.Default.GetHashCode(ChargingState);
        }

        public bool Equals(EvStatus? other)
        {
            // Reference equality short-circuits; otherwise the base comparison runs first, and
            // ChargingState is compared only when it returns true.
            return (object) this == (object?) other || (base.Equals((SubsystemStatus?) other) && EqualityComparer<ChargingState?>.Default.Equals(ChargingState, other!.ChargingState));
        }

        /// <summary>
        /// Copy constructor used by with expressions: the base copies its members, then
        /// ChargingState is copied.
        /// </summary>
        private EvStatus(EvStatus original): base(original)
        {
            ChargingState = original.ChargingState;
        }
    }

    /// <summary>
    /// Each overload hands GetEvStatus to a generic JsonElement helper as the per-element factory,
    /// so single, optional and array reads all build instances through the JSON constructor.
    /// </summary>
    public static class EvStatusJsonSerializer
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static EvStatus GetEvStatus(this JsonElement element) => new EvStatus(element);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static EvStatus GetEvStatus(this JsonElement element, string propertyName) => element.GetObject(propertyName, GetEvStatus);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static EvStatus? TryGetEvStatus(this JsonElement element, string propertyName) => element.TryGetObject(propertyName, GetEvStatus);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<EvStatus> GetEvStatusArray(this JsonElement element) => element.GetObjectArray(GetEvStatus);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<EvStatus> GetEvStatusArray(this JsonElement element, string propertyName) => element.GetObjectArray(propertyName, GetEvStatus);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<EvStatus>? TryGetEvStatusArray(this JsonElement element, string propertyName) => element.TryGetObjectArray(propertyName, GetEvStatus);
    }

}

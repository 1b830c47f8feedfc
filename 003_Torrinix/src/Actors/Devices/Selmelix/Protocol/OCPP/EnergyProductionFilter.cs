/*
 * Holds an immutable query window made of a start time, an interval and an end time, and moves it
 * between JSON, XML and text. Values come in through the public constructor, the JSON-element
 * constructor or the XML-element constructor. Each of these assigns the same three init-only
 * properties in the same order. Output goes through ToJson, which writes bare properties into an
 * object the caller has already opened, or through ToXmlAsync, which wraps the same three values
 * in an EnergyProductionFilter element in the 2030.5 namespace. The two static classes at the end
 * are extension-method entry points that hand those constructors to generic object and array
 * readers.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Graph;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP
{
    using JsonProperty = System.Text.Json.Serialization.JsonPropertyNameAttribute;
    using XmlProperty = System.Xml.Serialization.XmlElementAttribute;
    /// <summary>
    /// Model for smart energy profile application.
    /// </summary>
    [System.Xml.Serialization.XmlType(TypeName = "EnergyProductionFilter", Namespace = "urn:ieee:std:2030.5:ns")]
    public sealed record EnergyProductionFilter 
        : IEnergyProductionFilter, IXmlSerialize, IGraphSerializable, IJsonSerialize
    {
        /// <summary>
        /// The backing fields are readonly and are set only by the init accessors, so an instance
        /// never changes after construction or an object initializer. Record equality compares
        /// these three fields.
        /// </summary>
        private readonly System.DateTimeOffset _fromDate;
        private readonly EnergyDataInterval _interval;
        private readonly System.DateTimeOffset _toDate;

        /// <summary>
        /// Start of the window, and the first value read and written by every constructor and
        /// writer in this type.
        /// </summary>
        [JsonProperty("fromDate")]
        [XmlProperty("fromDate")]
        public System.DateTimeOffset FromDate { get => _fromDate; 
            init => _fromDate = value;
        }

        /// <summary>
        /// Model for energy statistics
        /// </summary>
        [JsonProperty("interval")]
        [XmlProperty("interval")]
        public EnergyDataInterval Interval { get => _interval; 
            init => _interval = value;
        }

        /// <summary>
        /// End of the window. Nothing in this type checks that it falls after FromDate, so a
        /// reversed range is stored and serialized exactly as given.
        /// </summary>
        [JsonProperty("toDate")]
        [XmlProperty("toDate")]
        public System.DateTimeOffset ToDate { get => _toDate; 
            init => _toDate = value;
        }

        /// <summary>
        /// Creates a <see cref="EnergyProductionFilter"/> instance
        /// </summary>
        /// <param name="fromDate">A <see cref="System.DateTimeOffset"/> instance representing the <see cref="fromDate">fromDate</see> property.</param>
        /// <param name="interval">A <see cref="EnergyDataInterval"/> instance representing the <see cref="interval">interval</see> property.</param>
        /// <param name="toDate">A <see cref="System.DateTimeOffset"/> instance representing the <see cref="toDate">toDate</see> property.</param>
        public EnergyProductionFilter(System.DateTimeOffset fromDate, EnergyDataInterval interval, System.DateTimeOffset toDate)
        {
            // Init setters may be called from a constructor. No argument is validated or
            // normalized before it is stored.
            FromDate = fromDate;
            Interval = interval;
            ToDate = toDate;
        }

        /// <summary>
        /// Creates a <see cref="EnergyProductionFilter"/> instance
        /// </summary>
        /// <param name="json">The JsonElement containing <see cref="EnergyProductionFilter"/></param>
        internal EnergyProductionFilter(JsonElement json)
        {
            // Each value is pulled from the JSON object by property name. What happens when a
            // property is absent or malformed is decided by the GetDateTimeOffset and
            // GetEnergyDataInterval helpers, not by this constructor.
            FromDate = json.GetDateTimeOffset("fromDate");
            Interval = json.GetEnergyDataInterval("interval");
            ToDate = json.GetDateTimeOffset("toDate");
        }

        /// <summary>
        /// Creates a <see cref="EnergyProductionFilter"/> instance
        /// </summary>
        /// <param name="xmlElement">The XML element containing <see cref="EnergyProductionFilter"/></param>
        internal EnergyProductionFilter(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
        {
            // defaultPrefix and nsmgr normally arrive through the XML extension methods below.
            // Those methods fill in ns and a manager for the 2030.5 namespace when the caller
            // passes null.
            FromDate = xmlElement.GetDateTimeOffsetFromElement("fromDate", defaultPrefix, nsmgr);
            Interval = xmlElement.GetEnergyDataIntervalFromElement("interval", @"", nsmgr);
            ToDate = xmlElement.GetDateTimeOffsetFromElement("toDate", defaultPrefix, nsmgr);
        }

        /// <summary>
        /// Writes three named properties without WriteStartObject or WriteEndObject, so the caller
        /// must already have an object open on the writer. Utf8JsonWriter rejects a named property
        /// written outside an object.
        /// </summary>
        public void ToJson(Utf8JsonWriter writer)
        {
            writer.WriteDateTimeOffset("fromDate", FromDate);
            writer.WriteStringEnum("interval", Interval);
            writer.WriteDateTimeOffset("toDate", ToDate);
        }

        /// <inheritdoc/>
        public async ValueTask ToXmlAsync(XmlWriter writer)
        {
            // XmlWriter requires this order: start element, then attributes, then child elements,
            // then end. An attribute written after a child element would fail. With a null prefix,
            // the writer itself decides how the namespace is declared or reused.
            await writer.WriteStartElementAsync(null, "EnergyProductionFilter", "urn:ieee:std:2030.5:ns").ConfigureAwait(continueOnCapturedContext: false);
            await WriteXmlAttributesAsync(writer).ConfigureAwait(continueOnCapturedContext: false);
            await WriteXmlElementsAsync(writer).ConfigureAwait(continueOnCapturedContext: false);
            await writer.WriteEndElementAsync().ConfigureAwait(continueOnCapturedContext: false);
        }

        /// <inheritdoc/>
        public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
        {
            // The type has no XML attributes, so this returns an already completed ValueTask.
            // ToXmlAsync still calls it in the fixed attribute step.
            return default;
        }

        /// <inheritdoc/>
        public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
        {
            // Children are written in the same order as the JSON output and the constructors:
            // fromDate, interval, toDate. The prefix and namespace arguments are passed as
            // default, which leaves those choices to the helper.
            await writer.WriteDateTimeOffsetToElementAsync("fromDate", default, default, FromDate).ConfigureAwait(continueOnCapturedContext: false);
            await writer.WriteStringEnumToElementAsync("interval", default, default, Interval).ConfigureAwait(continueOnCapturedContext: false);
            await writer.WriteDateTimeOffsetToElementAsync("toDate", default, default, ToDate).ConfigureAwait(continueOnCapturedContext: false);
        }

        /// <inheritdoc/>
        public override string ToString()
        {
            // Produces text shaped like a compiler-generated record ToString, for example
            // EnergyProductionFilter { FromDate = <from>, Interval = <interval>, ToDate = <to> }.
            StringBuilder builder = new StringBuilder();
            builder.Append(nameof(EnergyProductionFilter));
            builder.Append(@" { ");
            // PrintMembers always returns true here, so the space before the closing brace is
            // always added.
            if (PrintMembers(builder))
            {
                builder.Append(' ');
            }
            builder.Append('}');
            return builder.ToString();
        }

        private bool PrintMembers(StringBuilder builder)
        {
            // Throws InsufficientExecutionStackException when little stack remains, instead of
            // letting deep nested printing overflow the stack.
            RuntimeHelpers.EnsureSufficientExecutionStack();
            builder.Append(@"FromDate = ");
            // DateTimeOffset.ToString() uses the current culture, so this text varies between
            // machines and is not a round-trip format like the JSON and XML output.
            builder.Append(FromDate.ToString());
            builder.Append(", Interval = ");
            builder.Append(Interval.ToString());
            builder.Append(", ToDate = ");
            builder.Append(ToDate.ToString());
            return true;
        }
    }

    /// <summary>
    /// JSON entry points. Each overload either calls the JsonElement constructor directly or passes
    /// GetEnergyProductionFilter as the per-object converter to a generic helper, so all JSON
    /// reading of this type goes through that one constructor.
    /// </summary>
    public static class EnergyProductionFilterJsonSerializer
    {
        /// <summary>
        /// Model for smart energy profile application.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.EnergyProductionFilter GetEnergyProductionFilter(this System.Text.Json.JsonElement element)
        {
            return new EnergyProductionFilter(element);
        }
        /// <summary>
        /// Model for smart energy profile application.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.EnergyProductionFilter GetEnergyProductionFilter(this System.Text.Json.JsonElement element, string propertyName)
        {
            // Reads the child named propertyName. GetObject receives the single-argument overload
            // above as its converter delegate.
            return element.GetObject<Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.EnergyProductionFilter>(propertyName, GetEnergyProductionFilter);
        }
        /// <summary>
        /// Model for smart energy profile application.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.EnergyProductionFilter? TryGetEnergyProductionFilter(this System.Text.Json.JsonElement element, string propertyName)
        {
            // The nullable return type lets callers tell when no object was produced; TryGetObject
            // decides when null is returned.
            return element.TryGetObject<Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.EnergyProductionFilter>(propertyName, GetEnergyProductionFilter);
        }
        /// <summary>
        /// Model for smart energy profile application.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.EnergyProductionFilter> GetEnergyProductionFilterArray(this System.Text.Json.JsonElement element)
        {
            // This overload takes the list from element itself rather than from a named child, and
            // converts each item with the single-argument overload.
            return element.GetObjectArray<Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.EnergyProductionFilter>(GetEnergyProductionFilter);
        }
        /// <summary>
        /// Model for smart energy profile application.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.EnergyProductionFilter> GetEnergyProductionFilterArray(this System.Text.Json.JsonElement element, string propertyName)
        {
            return element.GetObjectArray<Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.EnergyProductionFilter>(propertyName, GetEnergyProductionFilter);
        }
        /// <summary>
        /// Model for smart energy profile application.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.EnergyProductionFilter>? TryGetEnergyProductionFilterArray(this System.Text.Json.JsonElement element, string propertyName)
        {
            return element.TryGetObjectArray<Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.EnergyProductionFilter>(propertyName, GetEnergyProductionFilter);
        }
    }

    /// <summary>
    /// XML entry points. Every overload replaces a null defaultPrefix with ns, and a null nsmgr
    /// with a manager built by DefaultNamespaceManager from ns and the 2030.5 namespace URI, before
    /// reaching the XmlElement constructor.
    /// </summary>
    public static class EnergyProductionFilterXmlSerializer
    {
        /// <summary>
        /// Model for smart energy profile application.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.EnergyProductionFilter GetEnergyProductionFilterFromElement(this System.Xml.XmlElement xmlElement, string defaultPrefix = null, System.Xml.XmlNamespaceManager nsmgr = null)
        {
            // For example, calling this with only the element passes ns and a fresh manager. An
            // explicit prefix and manager are used unchanged, so the caller's mapping decides how
            // the child names resolve.
            return new EnergyProductionFilter(xmlElement, defaultPrefix ?? @"ns", nsmgr ?? xmlElement.DefaultNamespaceManager(@"ns", @"urn:ieee:std:2030.5:ns"));
        }
        /// <summary>
        /// Model for smart energy profile application.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.EnergyProductionFilter GetEnergyProductionFilterFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string defaultPrefix = null, System.Xml.XmlNamespaceManager nsmgr = null)
        {
            // The resolved prefix and manager are handed to GetObjectFromElement together with the
            // converter overload above.
            return xmlElement.GetObjectFromElement<Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.EnergyProductionFilter>(propertyName, defaultPrefix ?? @"ns", nsmgr ?? xmlElement.DefaultNamespaceManager(@"ns", @"urn:ieee:std:2030.5:ns"), GetEnergyProductionFilterFromElement);
        }
        /// <summary>
        /// Model for smart energy profile application.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.EnergyProductionFilter? TryGetEnergyProductionFilterFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string defaultPrefix = null, System.Xml.XmlNamespaceManager nsmgr = null)
        {
            // Same defaults as above; the nullable return lets the helper report that no object
            // was produced.
            return xmlElement.TryGetObjectFromElement<Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.EnergyProductionFilter>(propertyName, defaultPrefix ?? @"ns", nsmgr ?? xmlElement.DefaultNamespaceManager(@"ns", @"urn:ieee:std:2030.5:ns"), GetEnergyProductionFilterFromElement);
        }
        /// <summary>
        /// Model for smart energy profile application.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.EnergyProductionFilter> GetEnergyProductionFilterArrayFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string defaultPrefix = null, System.Xml.XmlNamespaceManager nsmgr = null)
        {
            // List variants apply the same prefix and manager defaults once, then convert every
            // item with the same converter.
            return xmlElement.GetObjectArrayFromElement<Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.EnergyProductionFilter>(propertyName, defaultPrefix ?? @"ns", nsmgr ?? xmlElement.DefaultNamespaceManager(@"ns", @"urn:ieee:std:2030.5:ns"), GetEnergyProductionFilterFromElement);
        }
        /// <summary>
        /// Model for smart energy profile application.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.EnergyProductionFilter>? TryGetEnergyProductionFilterArrayFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string defaultPrefix = null, System.Xml.XmlNamespaceManager nsmgr = null)
        {
            return xmlElement.TryGetObjectArrayFromElement<Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.EnergyProductionFilter>(propertyName, defaultPrefix ?? @"ns", nsmgr ?? xmlElement.DefaultNamespaceManager(@"ns", @"urn:ieee:std:2030.5:ns"), GetEnergyProductionFilterFromElement);
        }
    }
}

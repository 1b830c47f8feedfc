/*
 * Holds one forecast record: a UTC date stamp plus seven optional forecast parts (ESS, EV AC, EV
 * DC, grid, home, PV curtail, PV), and moves it between objects, JSON and XML in the IEEE 2030.5
 * namespace. The record can be built from arguments, from a JsonElement or from an XmlElement, and
 * written back with ToJson or ToXmlAsync. Reading and writing use the same member names and the
 * same order. The two static classes at the end wrap the internal constructors as extension
 * methods. Those methods let generic JSON and XML helpers find single records, optional records
 * and arrays by property name.
 */
namespace Torrinix.Actors.Devices.Selmelix.Protocol
{
    using System;
    using System.Text;
    using System.Threading.Tasks;
    using System.Runtime;
    using System.Runtime.CompilerServices;
    using System.Xml;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml.Serialization;
    using System.Text.Json;
    using System.Text.Json.Serialization;
    using Torrinix.Graph;
    using Torrinix.Text.Json;
    
    /// <summary>
    /// The XML type name and namespace given here are the same ones ToXmlAsync writes on its root
    /// element.
    /// </summary>
    [XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "SelmelixSubsystemForecastData")]
    public sealed record SelmelixSubsystemForecastData : ISelmelixSubsystemForecastData, IGraphSerializable, IXmlSerialize, IJsonSerialize
    {
        /// <summary>
        /// The backing fields are readonly and set only through the init accessors or the copy
        /// constructor, so an instance never changes after construction.
        /// </summary>
        private readonly IForecastDataValue _essData;
        private readonly IForecastDataValue _evAcData;
        private readonly IForecastDataValue _evDcData;
        /// <summary>
        /// ForecastDateUtc is the only member that is not a part; it is a value type, so it is 0
        /// when unset, never null.
        /// </summary>
        private readonly long _forecastDateUtc;
        private readonly IForecastDataValue _gridData;
        private readonly IForecastDataValue _homeData;
        private readonly IForecastDataValue _pvCurtailData;
        private readonly IForecastDataValue _pvData;
        [JsonPropertyName("essData")]
        [XmlElement("essData")]
        public IForecastDataValue EssData
        {
            get => _essData;
            init => _essData = value;
        }
        [JsonPropertyName("evAcData")]
        [XmlElement("evAcData")]
        public IForecastDataValue EvAcData
        {
            get => _evAcData;
            init => _evAcData = value;
        }
        [JsonPropertyName("evDcData")]
        [XmlElement("evDcData")]
        public IForecastDataValue EvDcData
        {
            get => _evDcData;
            init => _evDcData = value;
        }
        [JsonPropertyName("forecastDateUtc")]
        [XmlElement("forecastDateUtc")]
        public long ForecastDateUtc
        {
            get => _forecastDateUtc;
            init => _forecastDateUtc = value;
        }
        [JsonPropertyName("gridData")]
        [XmlElement("gridData")]
        public IForecastDataValue GridData
        {
            get => _gridData;
            init => _gridData = value;
        }
        [JsonPropertyName("homeData")]
        [XmlElement("homeData")]
        public IForecastDataValue HomeData
        {
            get => _homeData;
            init => _homeData = value;
        }
        [JsonPropertyName("pvCurtailData")]
        [XmlElement("pvCurtailData")]
        public IForecastDataValue PvCurtailData
        {
            get => _pvCurtailData;
            init => _pvCurtailData = value;
        }
        [JsonPropertyName("pvData")]
        [XmlElement("pvData")]
        public IForecastDataValue PvData
        {
            get => _pvData;
            init => _pvData = value;
        }
        /// <summary>
        /// Only the date is required; any part that is left out keeps its default null and is
        /// stored as null.
        /// </summary>
        public SelmelixSubsystemForecastData(long forecastDateUtc, IForecastDataValue? essData = null, IForecastDataValue? evAcData = null, IForecastDataValue? evDcData = null, IForecastDataValue? gridData = null, IForecastDataValue? homeData = null, IForecastDataValue? pvCurtailData = null, IForecastDataValue? pvData = null)
        {
            this.EssData = essData;
            this.EvAcData = evAcData;
            this.EvDcData = evDcData;
            this.ForecastDateUtc = forecastDateUtc;
            this.GridData = gridData;
            this.HomeData = homeData;
            this.PvCurtailData = pvCurtailData;
            this.PvData = pvData;
        }
        /// <summary>
        /// Each part is read with a TryGet helper. The date is read with the plain GetInt64 getter
        /// instead, so it is handled differently from the seven parts.
        /// </summary>
        internal SelmelixSubsystemForecastData(JsonElement json)
        {
            this.EssData = ForecastDataValueJsonSerializer.TryGetForecastDataValue(json, "essData");
            this.EvAcData = ForecastDataValueJsonSerializer.TryGetForecastDataValue(json, "evAcData");
            this.EvDcData = ForecastDataValueJsonSerializer.TryGetForecastDataValue(json, "evDcData");
            // The key "forecastDateUtc" must match the name ToJson writes, or a written record
            // will not read back.
            this.ForecastDateUtc = global::Torrinix.Text.Json.JsonElementExtensions.GetInt64(json, "forecastDateUtc");
            this.GridData = ForecastDataValueJsonSerializer.TryGetForecastDataValue(json, "gridData");
            this.HomeData = ForecastDataValueJsonSerializer.TryGetForecastDataValue(json, "homeData");
            this.PvCurtailData = ForecastDataValueJsonSerializer.TryGetForecastDataValue(json, "pvCurtailData");
            this.PvData = ForecastDataValueJsonSerializer.TryGetForecastDataValue(json, "pvData");
        }
        /// <summary>
        /// Used through SelmelixSubsystemForecastDataXmlSerializer, which supplies the "ns" prefix
        /// and a namespace manager when the caller passes none.
        /// </summary>
        internal SelmelixSubsystemForecastData(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
        {
            // Optional members and the date below are all looked up with defaultPrefix; changing
            // that prefix changes which child elements are found under the namespace manager.
            this.EssData = ForecastDataValueXmlSerializer.TryGetForecastDataValueFromElement(xmlElement, "essData", defaultPrefix, nsmgr);
            this.EvAcData = ForecastDataValueXmlSerializer.TryGetForecastDataValueFromElement(xmlElement, "evAcData", defaultPrefix, nsmgr);
            this.EvDcData = ForecastDataValueXmlSerializer.TryGetForecastDataValueFromElement(xmlElement, "evDcData", defaultPrefix, nsmgr);
            // As in the JSON constructor, the date uses a non-Try getter while every part uses a
            // TryGet helper.
            this.ForecastDateUtc = global::System.Xml.Serialization.XmlElementExtensions.GetInt64FromElement(xmlElement, "forecastDateUtc", defaultPrefix, nsmgr);
            this.GridData = ForecastDataValueXmlSerializer.TryGetForecastDataValueFromElement(xmlElement, "gridData", defaultPrefix, nsmgr);
            this.HomeData = ForecastDataValueXmlSerializer.TryGetForecastDataValueFromElement(xmlElement, "homeData", defaultPrefix, nsmgr);
            this.PvCurtailData = ForecastDataValueXmlSerializer.TryGetForecastDataValueFromElement(xmlElement, "pvCurtailData", defaultPrefix, nsmgr);
            this.PvData = ForecastDataValueXmlSerializer.TryGetForecastDataValueFromElement(xmlElement, "pvData", defaultPrefix, nsmgr);
        }
        /// <summary>
        /// This writes property/value pairs only and never calls WriteStartObject or
        /// WriteEndObject, so the caller must already have opened a JSON object on the writer and
        /// must close it afterwards.
        /// </summary>
        public void ToJson(Utf8JsonWriter writer)
        {
            // The parts go through SafeWriteObject, while the date at 126 uses WriteInt64. The
            // names match the keys read in the JsonElement constructor.
            global::Torrinix.Text.Json.JsonElementExtensions.SafeWriteObject(writer, "essData", this.EssData);
            global::Torrinix.Text.Json.JsonElementExtensions.SafeWriteObject(writer, "evAcData", this.EvAcData);
            global::Torrinix.Text.Json.JsonElementExtensions.SafeWriteObject(writer, "evDcData", this.EvDcData);
            global::Torrinix.Text.Json.JsonElementExtensions.WriteInt64(writer, "forecastDateUtc", this.ForecastDateUtc);
            global::Torrinix.Text.Json.JsonElementExtensions.SafeWriteObject(writer, "gridData", this.GridData);
            global::Torrinix.Text.Json.JsonElementExtensions.SafeWriteObject(writer, "homeData", this.HomeData);
            global::Torrinix.Text.Json.JsonElementExtensions.SafeWriteObject(writer, "pvCurtailData", this.PvCurtailData);
            global::Torrinix.Text.Json.JsonElementExtensions.SafeWriteObject(writer, "pvData", this.PvData);
        }
        /// <summary>
        /// Writes a complete self-contained element. The order is start element, attributes, child
        /// elements, end element.
        /// </summary>
        public async ValueTask ToXmlAsync(XmlWriter writer)
        {
            // A null prefix with the 2030.5 namespace URI lets the writer choose how that
            // namespace is declared on the root element.
            await writer.WriteStartElementAsync(null, "SelmelixSubsystemForecastData", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
            // Attributes must be written while the start tag is still open, before any child
            // content, so this call has to stay ahead of WriteXmlElementsAsync.
            await this.WriteXmlAttributesAsync(writer).ConfigureAwait(false);
            await this.WriteXmlElementsAsync(writer).ConfigureAwait(false);
            await writer.WriteEndElementAsync().ConfigureAwait(false);
        }

        /// <summary>
        /// Split from ToXmlAsync so that a caller writing its own wrapper element can emit the
        /// attributes and the children separately.
        /// </summary>
        public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
        {
            // The type has no XML attributes, so this returns an already-completed ValueTask and
            // writes nothing.
            return default(ValueTask);
        }
        /// <summary>
        /// Children are written in the same order the XML constructor reads them. Each child gets
        /// null prefix and namespace arguments rather than the root's namespace URI.
        /// </summary>
        public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
        {
            await global::System.Xml.Serialization.AsyncXmlElementExtensions.SafeWriteObjectToElementAsync(writer, "essData", null, null, this.EssData).ConfigureAwait(false);
            await global::System.Xml.Serialization.AsyncXmlElementExtensions.SafeWriteObjectToElementAsync(writer, "evAcData", null, null, this.EvAcData).ConfigureAwait(false);
            await global::System.Xml.Serialization.AsyncXmlElementExtensions.SafeWriteObjectToElementAsync(writer, "evDcData", null, null, this.EvDcData).ConfigureAwait(false);
            // The date is written with the Int64 writer. The seven parts all go through
            // SafeWriteObjectToElementAsync.
            await global::System.Xml.Serialization.AsyncXmlElementExtensions.WriteInt64ToElementAsync(writer, "forecastDateUtc", null, null, this.ForecastDateUtc).ConfigureAwait(false);
            await global::System.Xml.Serialization.AsyncXmlElementExtensions.SafeWriteObjectToElementAsync(writer, "gridData", null, null, this.GridData).ConfigureAwait(false);
            await global::System.Xml.Serialization.AsyncXmlElementExtensions.SafeWriteObjectToElementAsync(writer, "homeData", null, null, this.HomeData).ConfigureAwait(false);
            await global::System.Xml.Serialization.AsyncXmlElementExtensions.SafeWriteObjectToElementAsync(writer, "pvCurtailData", null, null, this.PvCurtailData).ConfigureAwait(false);
            await global::System.Xml.Serialization.AsyncXmlElementExtensions.SafeWriteObjectToElementAsync(writer, "pvData", null, null, this.PvData).ConfigureAwait(false);
        }

        /// <inheritdoc />
        public override string ToString()
        {
            // Produces record-style text. For example, with only the date set to 5 the result is
            // "SelmelixSubsystemForecastData { EssData = , EvAcData = , EvDcData = ,
            // ForecastDateUtc = 5, GridData = , HomeData = , PvCurtailData = , PvData = }".
            var builder = new StringBuilder();
            builder.Append("SelmelixSubsystemForecastData");
            builder.Append(" { ");
            if (this.PrintMembers(builder)) {
                builder.Append(' ');
            }
            builder.Append('}');
            return builder.ToString();
        }

        /// <summary>
        /// Returns true so ToString adds a space before the closing brace, giving
        /// "SelmelixSubsystemForecastData { EssData = ..., PvData = ... }".
        /// </summary>
        private bool PrintMembers(StringBuilder builder)
        {
            // Throws InsufficientExecutionStackException instead of overflowing the stack if a
            // part's own ToString leads back into deep nesting.
            RuntimeHelpers.EnsureSufficientExecutionStack();
            builder.Append("EssData = ");
            // StringBuilder.Append(object) calls the part's ToString and appends nothing for null,
            // which is why a missing part prints as an empty value.
            builder.Append(this.EssData);
            builder.Append(", EvAcData = ");
            builder.Append(this.EvAcData);
            builder.Append(", EvDcData = ");
            builder.Append(this.EvDcData);
            builder.Append(", ForecastDateUtc = ");
            // The long is formatted with the current culture's default ToString.
            builder.Append(this.ForecastDateUtc.ToString());
            builder.Append(", GridData = ");
            builder.Append(this.GridData);
            builder.Append(", HomeData = ");
            builder.Append(this.HomeData);
            builder.Append(", PvCurtailData = ");
            builder.Append(this.PvCurtailData);
            builder.Append(", PvData = ");
            builder.Append(this.PvData);
            return true;
        }

        /// <inheritdoc />
        public override int GetHashCode()
        {
            // Starts from the hash of EqualityContract and folds in each of the eight fields in
            // declaration order as h = h * -1521134295 + fieldHash. The arithmetic runs unchecked
            // and wraps on overflow. A null part contributes 0 through EqualityComparer.Default.
            // The set of fields and their order must stay in line with Equals so that equal
            // records hash alike.
            return (((((((System.Collections.Generic.EqualityComparer<System.Type>.Default.GetHashCode(this.EqualityContract) * -1521134295 + System.Collections.Generic.EqualityComparer<Torrinix.Actors.Devices.Selmelix.Protocol.IForecastDataValue>.Default.GetHashCode(this._essData)) * -1521134295 + System.Collections.Generic.EqualityComparer<Torrinix.Actors.Devices.Selmelix.Protocol.IForecastDataValue>.Default.GetHashCode(this._evAcData)) * -1521134295 + System.Collections.Generic.EqualityComparer<Torrinix.Actors.Devices.Selmelix.Protocol.IForecastDataValue>.Default.GetHashCode(this._evDcData)) * -1521134295 + System.Collections.Generic.EqualityComparer<long>.Default.GetHashCode(this._forecastDateUtc)) * -1521134295 + System.Collections.Generic.EqualityComparer<Torrinix.Actors.Devices.Selmelix.Protocol.IForecastDataValue>.Default.GetHashCode(this._gridData)) * -1521134295 + System.Collections.Generic.EqualityComparer<Torrinix.Actors.Devices.Selmelix.Protocol.IForecastDataValue>.Default.GetHashCode(this._homeData)) * -1521134295 + System.Collections.Generic.EqualityComparer<Torrinix.Actors.Devices.Selmelix.Protocol.IForecastDataValue>.Default.GetHashCode(this._pvCurtailData)) * -1521134295 + System.Collections.Generic.EqualityComparer<Torrinix.Actors.Devices.Selmelix.Protocol.IForecastDataValue>.Default.GetHashCode(this._pvData);
        }

        /// <inheritdoc />
        public bool Equals(SelmelixSubsystemForecastData? other)
        {
            // Returns true at once for the same reference. Otherwise it requires a non-null other
            // with the same EqualityContract and then compares the fields in order, stopping at
            // the first mismatch. Parts are compared through
            // EqualityComparer<IForecastDataValue>.Default, so their equality is whatever their
            // own Equals defines. Two null parts compare equal.
            return (this == (object?)other || ((other != null && this.EqualityContract == other.EqualityContract) && (
                System.Collections.Generic.EqualityComparer<Torrinix.Actors.Devices.Selmelix.Protocol.IForecastDataValue>.Default.Equals(this._essData, other._essData) && 
                System.Collections.Generic.EqualityComparer<Torrinix.Actors.Devices.Selmelix.Protocol.IForecastDataValue>.Default.Equals(this._evAcData, other._evAcData) && 
                System.Collections.Generic.EqualityComparer<Torrinix.Actors.Devices.Selmelix.Protocol.IForecastDataValue>.Default.Equals(this._evDcData, other._evDcData) && 
                System.Collections.Generic.EqualityComparer<long>.Default.Equals(this._forecastDateUtc, other._forecastDateUtc) && 
                System.Collections.Generic.EqualityComparer<Torrinix.Actors.Devices.Selmelix.Protocol.IForecastDataValue>.Default.Equals(this._gridData, other._gridData) && 
                System.Collections.Generic.EqualityComparer<Torrinix.Actors.Devices.Selmelix.Protocol.IForecastDataValue>.Default.Equals(this._homeData, other._homeData) && 
                System.Collections.Generic.EqualityComparer<Torrinix.Actors.Devices.Selmelix.Protocol.IForecastDataValue>.Default.Equals(this._pvCurtailData, other._pvCurtailData) && 
                System.Collections.Generic.EqualityComparer<Torrinix.Actors.Devices.Selmelix.Protocol.IForecastDataValue>.Default.Equals(this._pvData, other._pvData))));
        }
        /// <summary>
        /// Copy constructor behind `with` expressions. It copies field values directly, so the copy
        /// shares the same part objects as the original instead of cloning them.
        /// </summary>
        private SelmelixSubsystemForecastData(SelmelixSubsystemForecastData original)
        {
            this._essData = original._essData;
            this._evAcData = original._evAcData;
            this._evDcData = original._evDcData;
            this._forecastDateUtc = original._forecastDateUtc;
            this._gridData = original._gridData;
            this._homeData = original._homeData;
            this._pvCurtailData = original._pvCurtailData;
            this._pvData = original._pvData;
        }
    }

    
        
    /// <summary>
    /// JSON entry points. The one-argument overload builds a record from an element that is itself
    /// the object. The other overloads hand that overload, as a factory, to the generic Torrinix
    /// helpers for property lookup and arrays.
    /// </summary>
    public static class SelmelixSubsystemForecastDataJsonSerializer 
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixSubsystemForecastData GetSelmelixSubsystemForecastData(this JsonElement element)
        {
            
    		// The element passed here must be the record's own JSON object, not a parent that
    		// contains it under a property name.
    		return new SelmelixSubsystemForecastData(element);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixSubsystemForecastData GetSelmelixSubsystemForecastData(this JsonElement element, string propertyName)
        {
            
    		// The non-Try lookup by property name. The generic helper finds the property and calls
    		// the factory on its value.
    		return global::Torrinix.Text.Json.JsonElementExtensions.GetObject<SelmelixSubsystemForecastData>(element, propertyName, GetSelmelixSubsystemForecastData);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixSubsystemForecastData? TryGetSelmelixSubsystemForecastData(this JsonElement element, string propertyName)
        {
            
    		// The Try variant returns a nullable record; the same factory is used whenever the
    		// property yields an object.
    		return global::Torrinix.Text.Json.JsonElementExtensions.TryGetObject<SelmelixSubsystemForecastData>(element, propertyName, GetSelmelixSubsystemForecastData);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixSubsystemForecastData> GetSelmelixSubsystemForecastDataArray(this JsonElement element)
        {
            
    		// For an element that is itself an array. Each item is turned into a record by the
    		// same factory.
    		return global::Torrinix.Text.Json.JsonElementExtensions.GetObjectArray<SelmelixSubsystemForecastData>(element, GetSelmelixSubsystemForecastData);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixSubsystemForecastData> GetSelmelixSubsystemForecastDataArray(this JsonElement element, string propertyName)
        {
            
    		// Same as the previous overload, but the array is first looked up under propertyName.
    		return global::Torrinix.Text.Json.JsonElementExtensions.GetObjectArray<SelmelixSubsystemForecastData>(element, propertyName, GetSelmelixSubsystemForecastData);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixSubsystemForecastData>? TryGetSelmelixSubsystemForecastDataArray(this JsonElement element, string propertyName)
        {
            
    		// The Try variant of the named array lookup, with a nullable list as its result.
    		return global::Torrinix.Text.Json.JsonElementExtensions.TryGetObjectArray<SelmelixSubsystemForecastData>(element, propertyName, GetSelmelixSubsystemForecastData);
        }
    }

    
        
    /// <summary>
    /// XML entry points. Every overload fills in the "ns" prefix when defaultPrefix is null. When
    /// nsmgr is null it builds a manager from the element that binds "ns" to the 2030.5 namespace.
    /// </summary>
    public static class SelmelixSubsystemForecastDataXmlSerializer 
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixSubsystemForecastData GetSelmelixSubsystemForecastDataFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            
    		// The two defaults are made to fit each other. A caller that passes its own prefix
    		// should also pass a manager that binds it, because the default manager is built only
    		// for "ns". A caller that passes only a manager still gets the "ns" prefix, so that
    		// manager must bind "ns".
    		return new SelmelixSubsystemForecastData(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixSubsystemForecastData GetSelmelixSubsystemForecastDataFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            
    		// Looks up the child named propertyName and passes it to the element-based factory
    		// with the same prefix and manager.
    		return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixSubsystemForecastDataFromElement);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixSubsystemForecastData? TryGetSelmelixSubsystemForecastDataFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            
    		// Nullable-result counterpart of the named lookup, using the same prefix and manager
    		// defaults.
    		return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixSubsystemForecastDataFromElement);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixSubsystemForecastData> GetSelmelixSubsystemForecastDataArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            
    		// Builds one record per matching child element through the element factory.
    		return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixSubsystemForecastDataFromElement);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixSubsystemForecastData>? TryGetSelmelixSubsystemForecastDataArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            
    		// Try variant of the array lookup; its result is a nullable list.
    		return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixSubsystemForecastDataFromElement);
        }
    }
}

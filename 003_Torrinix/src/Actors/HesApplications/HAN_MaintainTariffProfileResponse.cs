/*
 * Maps a rate-and-date interval to and from JSON and XML. The interval is a tariff period with a
 * start and end date string, a list of energy tariff rates, and optional lists of days and hours.
 * The two internal constructors read each member by the same key names that ToJson and
 * WriteXmlElementsAsync write, so output from either format can be read back. Equality and hashing
 * compare the lists element by element instead of by reference. The two static classes wrap the
 * element constructors as delegates for the generic object and array readers, and the XML class
 * also supplies a default namespace prefix and manager.
 */
using System;
using System.Buffers;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;
using Torrinix.Actors.HesApplications;
using Torrinix.Graph;
using Torrinix.Text.Json;

#nullable enable

#pragma warning disable 1591, CS1573
namespace Torrinix.Actors.HesApplications
{
    /// <summary>
    /// The RateComponentInterval class represents a time-based interval with associated rates and effective dates.
    /// It defines a billing or tariff period where specific rates apply during a defined time window.
    /// The interval can optionally be limited to specific days and hours.
    /// </summary>
    [XmlTypeAttribute(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "RateComponentInterval")]
    public sealed record RateComponentInterval : IRateComponentInterval, IGraphSerializable, IXmlSerialize, IJsonSerialize
    {
        // Fields
        private readonly IReadOnlyList<Int32>? _days;
        /// <summary>
        /// The backing fields are readonly and are assigned only through the init accessors below,
        /// which C# allows for readonly fields, so an instance cannot change after construction; a
        /// with-expression produces a modified copy instead.
        /// </summary>
        private readonly String _fromDate;
        private readonly IReadOnlyList<String>? _hours;
        private readonly IReadOnlyList<IEnergyTariffRate> _rates;
        private readonly String _toDate;

        // Constructors
        public RateComponentInterval(String fromDate, IEnumerable<IEnergyTariffRate> rates, String toDate, IEnumerable<Int32>? days = null, IEnumerable<String>? hours = null)
        {
            // ToImmutableArray copies the caller's sequences, so later edits to the source
            // collections do not reach this instance; days and hours stay null when omitted rather
            // than becoming empty lists.
            Days = days?.ToImmutableArray();
            FromDate = fromDate;
            Hours = hours?.ToImmutableArray();
            Rates = rates.ToImmutableArray();
            ToDate = toDate;
        }

        internal RateComponentInterval(JsonElement json)
        {
            // Optional members (days, hours) are read with TryGet helpers and required ones with
            // Get helpers, matching the nullability of the properties; the keys are the same ones
            // ToJson writes.
            Days = json.TryGetInt32Array("days");
            FromDate = json.GetString("fromDate");
            Hours = json.TryGetStringArray("hours");
            Rates = json.GetEnergyTariffRateArray("rates");
            ToDate = json.GetString("toDate");
        }

        internal RateComponentInterval(XmlElement xmlElement, String defaultPrefix, XmlNamespaceManager nsmgr)
        {
            // The same required/optional split as the JSON constructor; defaultPrefix must be
            // bound in nsmgr to the namespace of the child elements for these lookups to find
            // them.
            Days = xmlElement.TryGetInt32ArrayFromElement("days", defaultPrefix, nsmgr);
            FromDate = xmlElement.GetStringFromElement("fromDate", defaultPrefix, nsmgr);
            Hours = xmlElement.TryGetStringArrayFromElement("hours", defaultPrefix, nsmgr);
            // Rates is read with defaultPrefix like the sibling elements, so its lookup resolves
            // in the same namespace as theirs.
            Rates = xmlElement.GetEnergyTariffRateArrayFromElement("rates", defaultPrefix, nsmgr);
            ToDate = xmlElement.GetStringFromElement("toDate", defaultPrefix, nsmgr);
        }

        // IJsonSerialize
        public void ToJson(Utf8JsonWriter writer)
        {
            // Only the five properties are written, with no WriteStartObject or WriteEndObject, so
            // the caller must already have opened the enclosing JSON object; Days and Hours go
            // through the Safe variants because they may be null.
            writer.SafeWriteInt32Array("days", Days);
            writer.WriteString("fromDate", FromDate);
            writer.SafeWriteStringArray("hours", Hours);
            writer.WriteObjectArray("rates", Rates);
            writer.WriteString("toDate", ToDate);
        }

        // IXmlSerialize
        public async ValueTask ToXmlAsync(XmlWriter writer)
        {
            // The order is required by XmlWriter: attributes can only be written directly after
            // the start element, before any child element, so WriteXmlAttributesAsync must run
            // before WriteXmlElementsAsync.
            await writer.WriteStartElementAsync(null, "RateComponentInterval", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
            await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
            await WriteXmlElementsAsync(writer).ConfigureAwait(false);
            await writer.WriteEndElementAsync().ConfigureAwait(false);
        }

        public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
        {
            // The type has no XML attributes, so this returns an already completed ValueTask
            // without doing any work.
            return default;
        }

        public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
        {
            // Children are written in the same order as in ToJson, with a null prefix and
            // namespace passed for each element.
            await writer.SafeWriteInt32ArrayToElementAsync("days", null, null, Days).ConfigureAwait(false);
            await writer.WriteStringToElementAsync("fromDate", null, null, FromDate).ConfigureAwait(false);
            await writer.SafeWriteStringArrayToElementAsync("hours", null, null, Hours).ConfigureAwait(false);
            await writer.WriteObjectArrayToElementAsync("rates", null, null, Rates).ConfigureAwait(false);
            await writer.WriteStringToElementAsync("toDate", null, null, ToDate).ConfigureAwait(false);
        }

        // Implementation of IRateComponentInterval
        /// <summary>
        /// The days during which this rate component interval applies.
        /// </summary>
        [JsonPropertyName("days")]
        [XmlElement("days")]
        public IReadOnlyList<Int32>? Days
        {
            get { return _days; }
            init
            {
                _days = value;
            }
        }

        // Implementation of IRateComponentInterval
        /// <summary>
        /// The effective start date for this rate component interval.
        /// </summary>
        [JsonPropertyName("fromDate")]
        [XmlElement("fromDate")]
        public String FromDate
        {
            get { return _fromDate; }
            init
            {
                _fromDate = value;
            }
        }

        // Implementation of IRateComponentInterval
        /// <summary>
        /// The specific hours during which this rate component interval applies.
        /// </summary>
        [JsonPropertyName("hours")]
        [XmlElement("hours")]
        public IReadOnlyList<String>? Hours
        {
            get { return _hours; }
            init
            {
                _hours = value;
            }
        }

        // Implementation of IRateComponentInterval
        /// <summary>
        /// The collection of energy rates applicable during this interval.
        /// </summary>
        [JsonPropertyName("rates")]
        [XmlElement("rates")]
        public IReadOnlyList<IEnergyTariffRate> Rates
        {
            // Rates is declared non-nullable, unlike Days and Hours, and both constructors fill it
            // through non-Try readers.
            get { return _rates; }
            init
            {
                _rates = value;
            }
        }

        // Implementation of IRateComponentInterval
        /// <summary>
        /// The effective end date for this rate component interval.
        /// </summary>
        [JsonPropertyName("toDate")]
        [XmlElement("toDate")]
        public String ToDate
        {
            get { return _toDate; }
            init
            {
                _toDate = value;
            }
        }

        /// <summary>
        /// This user-defined Equals replaces the one a sealed record would generate, and the
        /// record's == and != operators call it.
        /// </summary>
        public Boolean Equals(RateComponentInterval? other)
        {
            if (other != null)
            {
                RateComponentInterval rateComponentInterval = other;
                // The dates are compared first as a tuple under the structural comparer, then Days
                // and Hours in order, and Rates last, so the rate list is compared only when
                // everything else already matches. For example, Hours ["01","02"] against
                // ["02","01"] makes the intervals unequal even when all other members match,
                // because the lists are compared as ordered sequences.
                if (((IStructuralEquatable)(FromDate, ToDate)).Equals((rateComponentInterval.FromDate, rateComponentInterval.ToDate), StructuralComparisons.StructuralEqualityComparer) && ((IReadOnlyList<Int32>?)Days).AreSequenceEqual((IReadOnlyList<Int32>?)rateComponentInterval.Days, (IEqualityComparer<Int32>?)null) && ((IReadOnlyList<String>?)Hours).AreSequenceEqual((IReadOnlyList<String>?)rateComponentInterval.Hours, (IEqualityComparer<String>?)null))
                {
                    return ((IReadOnlyList<IEnergyTariffRate>?)Rates).AreSequenceEqual((IReadOnlyList<IEnergyTariffRate>?)rateComponentInterval.Rates, (IEqualityComparer<IEnergyTariffRate>?)null);
                }
            }

            return false;
        }

        public override Int32 GetHashCode()
        {
            // The hash is the sum of four parts: the date tuple's structural hash and one sequence
            // hash each for Days, Hours and Rates, which are the same members that Equals
            // compares.
            return ((IStructuralEquatable)(FromDate, ToDate)).GetHashCode(StructuralComparisons.StructuralEqualityComparer) + ((IReadOnlyList<Int32>?)Days).GetSequentalHashCode() + ((IReadOnlyList<String>?)Hours).GetSequentalHashCode() + ((IReadOnlyList<IEnergyTariffRate>?)Rates).GetSequentalHashCode();
        }
    }

    /// <summary>
    /// The RateComponentIntervalJsonSerializer class provides helpers that read RateComponentInterval objects from JSON.
    /// </summary>
    public static class RateComponentIntervalJsonSerializer
    {
        // Implementation of JSON IGraphSerializable
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static RateComponentInterval GetRateComponentInterval(this JsonElement element)
        {
            // Each reader below passes this constructor as the delegate that turns one JSON object
            // into an interval.
            return new RateComponentInterval(element);
        }

        // Implementation of JSON IGraphSerializable
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static RateComponentInterval GetRateComponentInterval(this JsonElement element, String propertyName)
        {
            // Get reads a property the interval must have; the Try variant returns a nullable
            // result for a property that may be absent.
            return element.GetObject(propertyName, GetRateComponentInterval);
        }

        // Implementation of JSON IGraphSerializable
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static RateComponentInterval? TryGetRateComponentInterval(this JsonElement element, String propertyName)
        {
            return element.TryGetObject(propertyName, GetRateComponentInterval);
        }

        // Implementation of JSON IGraphSerializable
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<RateComponentInterval> GetRateComponentIntervalArray(this JsonElement element)
        {
            return element.GetObjectArray(GetRateComponentInterval);
        }

        // Implementation of JSON IGraphSerializable
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<RateComponentInterval> GetRateComponentIntervalArray(this JsonElement element, String propertyName)
        {
            return element.GetObjectArray(propertyName, GetRateComponentInterval);
        }

        // Implementation of JSON IGraphSerializable
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<RateComponentInterval> TryGetRateComponentIntervalArray(this JsonElement element, String propertyName)
        {
            return element.TryGetObjectArray(propertyName, GetRateComponentInterval);
        }
    }

    /// <summary>
    /// The RateComponentIntervalXmlSerializer class provides helpers that read RateComponentInterval objects from XML.
    /// </summary>
    public static class RateComponentIntervalXmlSerializer
    {
        // Implementation of XML IGraphSerializable
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static RateComponentInterval GetRateComponentIntervalFromElement(this XmlElement xmlElement, String? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            // When the caller gives no prefix and no manager, "ns" is bound to the 2030.5
            // namespace. If a caller passes its own nsmgr but no prefix, that manager must still
            // bind "ns".
            return new RateComponentInterval(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
        }

        // Implementation of XML IGraphSerializable
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static RateComponentInterval GetRateComponentIntervalFromElement(this XmlElement xmlElement, String propertyName, String? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            // The property, object and array readers take the same defaults, and each passes the
            // single-element overload above as the per-element delegate.
            return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetRateComponentIntervalFromElement);
        }

        // Implementation of XML IGraphSerializable
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static RateComponentInterval? TryGetRateComponentIntervalFromElement(this XmlElement xmlElement, String propertyName, String? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetRateComponentIntervalFromElement);
        }

        // Implementation of XML IGraphSerializable
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<RateComponentInterval> GetRateComponentIntervalArrayFromElement(this XmlElement xmlElement, String propertyName, String? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetRateComponentIntervalFromElement);
        }

        // Implementation of XML IGraphSerializable
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<RateComponentInterval> TryGetRateComponentIntervalArrayFromElement(this XmlElement xmlElement, String propertyName, String? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetRateComponentIntervalFromElement);
        }
    }
}

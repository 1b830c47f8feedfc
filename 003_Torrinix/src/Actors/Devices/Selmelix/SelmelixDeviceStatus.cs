/*
 * An immutable Selmelix device status record holds one required DeviceStatus, an optional degraded
 * state and update timestamp, and optional subsystem and EV statuses, and it converts both to and
 * from JSON and XML. Values enter through the public constructor, the internal JsonElement or
 * XmlElement constructors, or init accessors, and are then fixed in readonly fields. Output goes
 * through ToJson, which writes only member properties, or ToXmlAsync, which wraps attributes and
 * then child elements in a SelmelixDeviceStatus element in the urn:ieee:std:2030.5:ns namespace.
 * The two static serializer classes are the public reading entry points, and the XML ones supply a
 * default prefix and namespace manager when none is given.
 */
using Torrinix.Text.Json;
using System;
using System.Xml;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using Torrinix.Graph;
using System.Threading.Tasks;
using System.Xml.Resolvers;
using System.Collections.Generic;

#nullable enable
#pragma warning disable CS0105
#pragma warning restore CS1591

#pragma warning disable CS0162

namespace Torrinix.Actors.Devices.Selmelix
{
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "SelmelixDeviceStatus")]
    public sealed record SelmelixDeviceStatus : ISelmelixDeviceStatus, IGraphSerializable, IXmlSerialize, IJsonSerialize
    {

        /// <summary>
        /// Readonly backing fields for the init-only properties below: each is set only during
        /// construction, an object initializer or a with expression.
        /// </summary>
        private readonly ISubsystemStatus? _ats;
        private readonly DegradedStatus? _degradedStatus;
        private readonly ISubsystemStatus? _ess;
        private readonly IEvStatus? _evac;
        private readonly IEvStatus? _evdc;
        private readonly ISubsystemStatus? _hem;
        private readonly ISubsystemStatus? _home;
        private readonly ISubsystemStatus? _pv;
        /// <summary>
        /// The one non-nullable member; every constructor assigns it.
        /// </summary>
        private readonly DeviceStatus _deviceStatus;
        private readonly long? _lastUpdateDate;

        /// <summary>
        /// deviceStatus is the only parameter without a default, so a record can't be built here
        /// without it; all the others default to null.
        /// </summary>
        public SelmelixDeviceStatus(
            DeviceStatus deviceStatus,
            ISubsystemStatus? aTS = default,
            DegradedStatus? degradedStatus = default,
            ISubsystemStatus? eSS = default,
            IEvStatus? eVAC = default,
            IEvStatus? eVDC = default,
            ISubsystemStatus? hEM = default,
            ISubsystemStatus? home = default,
            long? lastUpdateDate = default,
            ISubsystemStatus? pV = default)
        {
            ATS = aTS;
            DegradedStatus = degradedStatus;
            ESS = eSS;
            EVAC = eVAC;
            EVDC = eVDC;
            HEM = hEM;
            Home = home;
            PV = pV;
            DeviceStatus = deviceStatus;
            LastUpdateDate = lastUpdateDate;
        }

        internal SelmelixDeviceStatus(JsonElement json)
        {
            // JSON names don't always match property names: "degraded" fills DegradedStatus,
            // "status" fills DeviceStatus and "updateDate" fills LastUpdateDate, and ToJson writes
            // the same names back.
            ATS = json.TryGetSubsystemStatus("aTS");
            DegradedStatus = json.TryGetDegradedStatus("degraded");
            // Only this member is read with Get instead of TryGet, which makes "status" the one
            // property treated as required.
            DeviceStatus = json.GetDeviceStatus("status");
            ESS = json.TryGetSubsystemStatus("eSS");
            EVAC = json.TryGetEvStatus("eVAC");
            EVDC = json.TryGetEvStatus("eVDC");
            HEM = json.TryGetSubsystemStatus("hEM");
            Home = json.TryGetSubsystemStatus("home");
            LastUpdateDate = json.TryGetInt64("updateDate");
            PV = json.TryGetSubsystemStatus("pV");
        }

        /// <summary>
        /// Every child, updateDate included, is looked up with defaultPrefix, so all elements follow
        /// the same namespace rules.
        /// </summary>
        internal SelmelixDeviceStatus(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
        {
            ATS = xmlElement.TryGetSubsystemStatusFromElement("aTS", defaultPrefix, nsmgr);
            DegradedStatus = xmlElement.TryGetDegradedStatusFromElement("degraded", defaultPrefix, nsmgr);
            // As in the JSON constructor, status is the only child read with a Get helper rather
            // than TryGet.
            DeviceStatus = xmlElement.GetDeviceStatusFromElement("status", defaultPrefix, nsmgr);
            ESS = xmlElement.TryGetSubsystemStatusFromElement("eSS", defaultPrefix, nsmgr);
            EVAC = xmlElement.TryGetEvStatusFromElement("eVAC", defaultPrefix, nsmgr);
            EVDC = xmlElement.TryGetEvStatusFromElement("eVDC", defaultPrefix, nsmgr);
            HEM = xmlElement.TryGetSubsystemStatusFromElement("hEM", defaultPrefix, nsmgr);
            Home = xmlElement.TryGetSubsystemStatusFromElement("home", defaultPrefix, nsmgr);
            LastUpdateDate = xmlElement.TryGetInt64FromElement("updateDate", defaultPrefix, nsmgr);
            PV = xmlElement.TryGetSubsystemStatusFromElement("pV", defaultPrefix, nsmgr);
        }

        /// <summary>
        /// ToJson writes properties only, with no WriteStartObject or WriteEndObject, so the caller
        /// must already have opened the enclosing JSON object and must close it afterwards; by
        /// default Utf8JsonWriter rejects a property name written outside an object.
        /// </summary>
        public void ToJson(Utf8JsonWriter writer)
        {
            // Optional members go through Safe writers, while status uses a plain writer,
            // mirroring the one required member on the read side; properties come out in
            // alphabetical order of their JSON names.
            writer.SafeWriteObject("aTS", ATS);
            writer.SafeWriteStringEnum("degraded", DegradedStatus);
            writer.SafeWriteObject("eSS", ESS);
            writer.SafeWriteObject("eVAC", EVAC);
            writer.SafeWriteObject("eVDC", EVDC);
            writer.SafeWriteObject("hEM", HEM);
            writer.SafeWriteObject("home", Home);
            writer.SafeWriteObject("pV", PV);
            writer.WriteStringEnum("status", DeviceStatus);
            writer.SafeWriteInt64("updateDate", LastUpdateDate);
        }

        /// <summary>
        /// Unlike ToJson, this writes its own enclosing element; the null prefix leaves the choice
        /// of prefix for the namespace to the XmlWriter.
        /// </summary>
        public async ValueTask ToXmlAsync(XmlWriter writer)
        {
            await writer.WriteStartElementAsync(default, "SelmelixDeviceStatus", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
            // Attributes must come before any child element, because XmlWriter throws if an
            // attribute follows element content, so this call has to stay ahead of
            // WriteXmlElementsAsync.
            await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
            await WriteXmlElementsAsync(writer).ConfigureAwait(false);
            await writer.WriteEndElementAsync().ConfigureAwait(false);
        }

        /// <summary>
        /// This type writes no attributes, so an already completed default ValueTask is returned
        /// with nothing allocated.
        /// </summary>
        public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
        {
            return default;
        }

        public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
        {
            // Every child gets null prefix and namespace arguments, and uses the same names as
            // ToJson; ConfigureAwait(false) keeps each continuation off any captured
            // synchronization context.
            await writer.SafeWriteObjectToElementAsync("aTS", default, default, ATS).ConfigureAwait(false);
            await writer.SafeWriteStringEnumToElementAsync("degraded", default, default, DegradedStatus).ConfigureAwait(false);
            await writer.SafeWriteObjectToElementAsync("eSS", default, default, ESS).ConfigureAwait(false);
            await writer.SafeWriteObjectToElementAsync("eVAC", default, default, EVAC).ConfigureAwait(false);
            await writer.SafeWriteObjectToElementAsync("eVDC", default, default, EVDC).ConfigureAwait(false);
            await writer.SafeWriteObjectToElementAsync("hEM", default, default, HEM).ConfigureAwait(false);
            await writer.SafeWriteObjectToElementAsync("home", default, default, Home).ConfigureAwait(false);
            await writer.SafeWriteObjectToElementAsync("pV", default, default, PV).ConfigureAwait(false);
            // status is the only child written without a Safe helper, matching
            // GetDeviceStatusFromElement on the read side.
            await writer.WriteStringEnumToElementAsync("status", default, default, DeviceStatus).ConfigureAwait(false);
            await writer.SafeWriteInt64ToElementAsync("updateDate", default, default, LastUpdateDate).ConfigureAwait(false);
        }

        /// <summary>
        /// A getter paired with an init accessor lets a value be set in an object initializer or
        /// with expression but never afterwards; both attributes give JSON and XML the same wire
        /// name.
        /// </summary>
        [JsonPropertyName("aTS")]
        [XmlElement("aTS")]
        public ISubsystemStatus? ATS
        {
            get => _ats;
            init => _ats = value;
        }

        [JsonPropertyName("degraded")]
        [XmlElement("degraded")]
        public DegradedStatus? DegradedStatus
        {
            get => _degradedStatus;
            init => _degradedStatus = value;
        }

        [JsonPropertyName("eSS")]
        [XmlElement("eSS")]
        public ISubsystemStatus? ESS
        {
            get => _ess;
            init => _ess = value;
        }

        [JsonPropertyName("eVAC")]
        [XmlElement("eVAC")]
        public IEvStatus? EVAC
        {
            get => _evac;
            init => _evac = value;
        }

        [JsonPropertyName("eVDC")]
        [XmlElement("eVDC")]
        public IEvStatus? EVDC
        {
            get => _evdc;
            init => _evdc = value;
        }

        [JsonPropertyName("hEM")]
        [XmlElement("hEM")]
        public ISubsystemStatus? HEM
        {
            get => _hem;
            init => _hem = value;
        }

        [JsonPropertyName("home")]
        [XmlElement("home")]
        public ISubsystemStatus? Home
        {
            get => _home;
            init => _home = value;
        }

        [JsonPropertyName("pV")]
        [XmlElement("pV")]
        public ISubsystemStatus? PV
        {
            get => _pv;
            init => _pv = value;
        }

        /// <summary>
        /// The wire name here is "status", not "deviceStatus", in both formats.
        /// </summary>
        [JsonPropertyName("status")]
        [XmlElement("status")]
        public DeviceStatus DeviceStatus
        {
            get => _deviceStatus;
            init => _deviceStatus = value;
        }

        [JsonPropertyName("updateDate")]
        [XmlElement("updateDate")]
        public long? LastUpdateDate
        {
            get => _lastUpdateDate;
            init => _lastUpdateDate = value;
        }
    }

    /// <summary>
    /// SelmelixDeviceStatus Json Serializer
    /// </summary>
    public static class SelmelixDeviceStatusJsonSerializer
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixDeviceStatus GetSelmelixDeviceStatus(this JsonElement element)
        {
            // This single-element reader is the building block: the overloads below pass it as a
            // delegate to the generic object readers for each matching element.
            return new SelmelixDeviceStatus(element);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixDeviceStatus GetSelmelixDeviceStatus(this JsonElement element, string propertyName)
        {
            return element.GetObject(propertyName, GetSelmelixDeviceStatus);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixDeviceStatus TryGetSelmelixDeviceStatus(this JsonElement element, string propertyName)
        {
            return element.TryGetObject(propertyName, GetSelmelixDeviceStatus);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixDeviceStatus> GetSelmelixDeviceStatusArray(this JsonElement element)
        {
            // The cast requires the generic reader's collection to implement
            // IReadOnlyList<SelmelixDeviceStatus>; if it does not, InvalidCastException is thrown
            // at run time.
            return (IReadOnlyList<SelmelixDeviceStatus>)element.GetObjectArray(GetSelmelixDeviceStatus);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixDeviceStatus> GetSelmelixDeviceStatusArray(this JsonElement element, string propertyName)
        {
            return (IReadOnlyList<SelmelixDeviceStatus>)element.GetObjectArray(propertyName, GetSelmelixDeviceStatus);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixDeviceStatus> TryGetSelmelixDeviceStatusArray(this JsonElement element, string propertyName)
        {
            return (IReadOnlyList<SelmelixDeviceStatus>)element.TryGetObjectArray(propertyName, GetSelmelixDeviceStatus);
        }
    }

    /// <summary>
    /// SelmelixDeviceStatus XML Serializer
    /// </summary>
    public static class SelmelixDeviceStatusXmlSerializer
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixDeviceStatus GetSelmelixDeviceStatusFromElement(this XmlElement xmlElement, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default )
        {
            // With no arguments, defaultPrefix becomes "ns" and a namespace manager is built from
            // "ns" and the same urn:ieee:std:2030.5:ns namespace that ToXmlAsync writes; the
            // constructor then passes both to every child lookup.
            return new SelmelixDeviceStatus(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixDeviceStatus GetSelmelixDeviceStatusFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
        {
            // The ?? operator builds a namespace manager only when nsmgr is null, so passing one
            // in avoids a new manager on each call; every overload below repeats these defaults.
            return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixDeviceStatusFromElement);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixDeviceStatus TryGetSelmelixDeviceStatusFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
        {
            return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixDeviceStatusFromElement);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixDeviceStatus> GetSelmelixDeviceStatusArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
        {
            // Same defaulting and cast as the JSON list readers, with the resolved prefix, manager
            // and single-element reader all handed to the generic array reader.
            return (IReadOnlyList<SelmelixDeviceStatus>)xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixDeviceStatusFromElement);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixDeviceStatus> TryGetSelmelixDeviceStatusArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
        {
            return (IReadOnlyList<SelmelixDeviceStatus>)xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixDeviceStatusFromElement);
        }

    }
}
#pragma warning restore CS0162
#pragma warning restore CS0105

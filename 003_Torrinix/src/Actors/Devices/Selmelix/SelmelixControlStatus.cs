/*
 * Holds the outcome of activating one control (a control id, two flags and the last event status)
 * and converts it to and from JSON and XML. Reading goes through the two static classes below. The
 * JSON readers hand a JsonElement to the internal JSON constructor. The XML readers first fill in
 * the prefix "ns" and a namespace manager, then call the internal XML constructor. Writing goes
 * the other way: ToXmlAsync opens a SelmelixControlStatus element in the 2030.5 namespace, then
 * writes attributes (none) and child elements in that order. ToJson writes the four properties
 * into an object the caller has already opened. The JSON property names and XML element names are
 * the same four camelCase strings, so every reader and writer must change together.
 */
using Torrinix.Graph;
using Torrinix.Text.Json;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Text.Json;
using System.Text.Json.Serialization;
using System;
using Torrinix.Actors.Devices.Selmelix.Controls;

namespace Torrinix.Actors.Devices.Selmelix
{
    /// <summary>
    /// Result of processing a control (immediately after activation attempt).
    /// </summary>
    [XmlType("SelmelixControlStatus", Namespace = "urn:ieee:std:2030.5:ns")]
    public sealed record SelmelixControlStatus
        : ISelmelixControlStatus, IGraphSerializable, IXmlSerialize, IJsonSerialize
    {
        /// <summary>
        /// Stores the four arguments exactly as given, with no checks, so any validation is up to
        /// the caller.
        /// </summary>
        public SelmelixControlStatus(
            string controlId,
            bool isDefault,
            bool isSync,
            ControlEventStatus lastStatus)
        { 
            ControlId = controlId;
            IsDefault = isDefault;
            IsSync = isSync;
            LastStatus = lastStatus;
        }

        /// <summary>
        /// Internal, so JSON input reaches it only through
        /// SelmelixControlStatusJsonSerializer.GetSelmelixControlStatus and the overloads built on
        /// it.
        /// </summary>
        internal SelmelixControlStatus(JsonElement json)
        {
            // All four fields are required here, unlike SelmelixSyncConfigRequest, whose only
            // field is optional.
            ControlId = JsonElementExtensions.GetString(json, "controlId");
            IsDefault = JsonElementExtensions.GetBoolean(json, "isDefault");
            IsSync = JsonElementExtensions.GetBoolean(json, "isSync");
            // The enum is read by the ControlEventStatus JSON reader and written back in ToJson by
            // WriteStringEnum. Those two helpers must agree on how the value is represented, or a
            // written status will not read back.
            LastStatus = ControlEventStatusJsonSerializer.GetControlEventStatus(json, "lastStatus");
        }

        /// <summary>
        /// The caller supplies defaultPrefix and nsmgr. When the call comes through
        /// SelmelixControlStatusXmlSerializer with nulls, they become "ns" and a manager that binds
        /// "ns" to the 2030.5 namespace.
        /// </summary>
        internal SelmelixControlStatus(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
        {
            ControlId = XmlElementExtensions.GetStringFromElement(xmlElement, "controlId", defaultPrefix, nsmgr);
            IsDefault = XmlElementExtensions.GetBooleanFromElement(xmlElement, "isDefault", defaultPrefix, nsmgr);
            IsSync = XmlElementExtensions.GetBooleanFromElement(xmlElement, "isSync", defaultPrefix, nsmgr);
            // lastStatus is read with defaultPrefix, like the other fields.
            // Changing this alters which element name is matched.
            LastStatus = ControlEventStatusXmlSerializer.GetControlEventStatusFromElement(xmlElement, "lastStatus", defaultPrefix, nsmgr);
        }

        [JsonPropertyName("controlId")]
        [XmlElement("controlId")]
        public string ControlId { get; init; }

        [JsonPropertyName("isDefault")]
        [XmlElement("isDefault")]
        public bool IsDefault { get; init; }

        [JsonPropertyName("isSync")]
        [XmlElement("isSync")]
        public bool IsSync { get; init; }

        [JsonPropertyName("lastStatus")]
        [XmlElement("lastStatus")]
        public ControlEventStatus LastStatus { get; init; }

        /// <summary>
        /// Writes only the four properties and never calls WriteStartObject or WriteEndObject. The
        /// caller must open and close the enclosing JSON object around this call.
        /// </summary>
        public void ToJson(Utf8JsonWriter writer)
        {
            writer.WriteString("controlId", ControlId);
            writer.WriteBoolean("isDefault", IsDefault);
            writer.WriteBoolean("isSync", IsSync);
            JsonElementExtensions.WriteStringEnum(writer, "lastStatus", LastStatus);
        }

        public async ValueTask ToXmlAsync(XmlWriter writer)
        {
            // The null prefix leaves the choice of prefix to the XmlWriter. The element name and
            // namespace match the XmlType attribute on the record.
            await writer.WriteStartElementAsync(null, "SelmelixControlStatus", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
            await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
            await WriteXmlElementsAsync(writer).ConfigureAwait(false);
            await writer.WriteEndElementAsync().ConfigureAwait(false);
        }

        /// <summary>
        /// There are no XML attributes, so this returns an already-completed ValueTask.
        /// </summary>
        public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
            => default;

        public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
        {
            // These child names must stay identical to those the XML constructor looks up;
            // renaming one side only makes round-tripping fail.
            await AsyncXmlElementExtensions.WriteStringToElementAsync(writer, "controlId", null, null, ControlId).ConfigureAwait(false);
            await AsyncXmlElementExtensions.WriteBooleanToElementAsync(writer, "isDefault", null, null, IsDefault).ConfigureAwait(false);
            await AsyncXmlElementExtensions.WriteBooleanToElementAsync(writer, "isSync", null, null, IsSync).ConfigureAwait(false);
            await AsyncXmlElementExtensions.WriteStringEnumToElementAsync(writer, "lastStatus", null, null, LastStatus).ConfigureAwait(false);
        }
    }

    /// <summary>
    /// JSON readers for SelmelixControlStatus, mirroring the telemetry-view readers.
    /// </summary>
    public static class SelmelixControlStatusJsonSerializer
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixControlStatus GetSelmelixControlStatus(this JsonElement element)
            => new SelmelixControlStatus(element);

        /// <summary>
        /// Passes GetSelmelixControlStatus to GetObject as the reader for the value found under
        /// propertyName.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixControlStatus GetSelmelixControlStatus(this JsonElement element, string propertyName)
            => JsonElementExtensions.GetObject<SelmelixControlStatus>(element, propertyName, GetSelmelixControlStatus);

        /// <summary>
        /// Same as the overload above, but the result is nullable and comes from TryGetObject.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixControlStatus? TryGetSelmelixControlStatus(this JsonElement element, string propertyName)
            => JsonElementExtensions.TryGetObject<SelmelixControlStatus>(element, propertyName, GetSelmelixControlStatus);

        /// <summary>
        /// Reads an array by applying GetSelmelixControlStatus to each item, then casts the
        /// helper's result to IReadOnlyList.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixControlStatus> GetSelmelixControlStatusArray(this JsonElement element)
            => (IReadOnlyList<SelmelixControlStatus>)JsonElementExtensions.GetObjectArray<SelmelixControlStatus>(element, GetSelmelixControlStatus);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixControlStatus> GetSelmelixControlStatusArray(this JsonElement element, string propertyName)
            => (IReadOnlyList<SelmelixControlStatus>)JsonElementExtensions.GetObjectArray<SelmelixControlStatus>(element, propertyName, GetSelmelixControlStatus);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixControlStatus>? TryGetSelmelixControlStatusArray(this JsonElement element, string propertyName)
            => (IReadOnlyList<SelmelixControlStatus>?)JsonElementExtensions.TryGetObjectArray<SelmelixControlStatus>(element, propertyName, GetSelmelixControlStatus);
    }

    public static class SelmelixControlStatusXmlSerializer
    {
        /// <summary>
        /// These two constants apply only when a caller passes null for the prefix or the namespace
        /// manager.
        /// </summary>
        private const string DefaultPrefix = "ns";
        private const string DefaultNamespace = "urn:ieee:std:2030.5:ns";

        /// <summary>
        /// Called with only an element, this reads with prefix "ns" and a manager from
        /// DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"). If a caller passes
        /// its own prefix but no manager, the generated manager is still built from "ns", not from
        /// that prefix.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixControlStatus GetSelmelixControlStatusFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
            => new SelmelixControlStatus(
                xmlElement,
                defaultPrefix ?? DefaultPrefix,
                nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, DefaultPrefix, DefaultNamespace));

        /// <summary>
        /// Resolves the same defaults, then hands GetSelmelixControlStatusFromElement to
        /// GetObjectFromElement as the reader for the named child.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixControlStatus GetSelmelixControlStatusFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
            => XmlElementExtensions.GetObjectFromElement<SelmelixControlStatus>(
                xmlElement,
                propertyName,
                defaultPrefix ?? DefaultPrefix,
                nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, DefaultPrefix, DefaultNamespace),
                GetSelmelixControlStatusFromElement);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixControlStatus? TryGetSelmelixControlStatusFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
            => XmlElementExtensions.TryGetObjectFromElement<SelmelixControlStatus>(
                xmlElement,
                propertyName,
                defaultPrefix ?? DefaultPrefix,
                nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, DefaultPrefix, DefaultNamespace),
                GetSelmelixControlStatusFromElement);

        /// <summary>
        /// Array form: each item found under propertyName is read with
        /// GetSelmelixControlStatusFromElement, and the result is cast to IReadOnlyList.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixControlStatus> GetSelmelixControlStatusArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
            => (IReadOnlyList<SelmelixControlStatus>)XmlElementExtensions.GetObjectArrayFromElement<SelmelixControlStatus>(
                xmlElement,
                propertyName,
                defaultPrefix ?? DefaultPrefix,
                nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, DefaultPrefix, DefaultNamespace),
                GetSelmelixControlStatusFromElement);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixControlStatus>? TryGetSelmelixControlStatusArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
            => (IReadOnlyList<SelmelixControlStatus>?)XmlElementExtensions.TryGetObjectArrayFromElement<SelmelixControlStatus>(
                xmlElement,
                propertyName,
                defaultPrefix ?? DefaultPrefix,
                nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, DefaultPrefix, DefaultNamespace),
                GetSelmelixControlStatusFromElement);
    }
}

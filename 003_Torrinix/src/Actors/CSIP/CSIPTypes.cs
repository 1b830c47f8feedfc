using Torrinix.Graph;
using Torrinix.Text.Json;
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.CSIP
{
    /// <summary>
    /// Connect/Disconnect assignment for a single DER Control Base and Energy Link.
    /// Note - Device ID should only be populated if SELMELIX assignment is enabled. If SELMELIX assignment is disabled, this message shall be treated like its absent
    /// </summary>
    [XmlTypeAttribute("CSIPSelmelixAssignment", Namespace = "urn:ieee:std:2030.5:ns")]
    public sealed record CSIPSelmelixAssignment : ICSIPSelmelixAssignment
    {
        /// <summary>
        /// Ultra-fast constructor for use by CSIPSelmelixAssignmentJsonSerializer. The JSON was already validated so just stuff the validated values.
        /// </summary>
        /// <param name="json"></param>
        internal CSIPSelmelixAssignment(JsonElement json)
        {
            // The deviceId member is read as required. Only mirrorUsagePoints is read through a
            // Try helper, so it can come back null when the member is absent.
            DeviceId = json.GetGuid("deviceId");
            MirrorUsagePoints = json.TryGetMirrorUsagePointConfigurationArray("mirrorUsagePoints");
        }

        /// <summary>
        /// Ultra-fast constructor for use by CSIPSelmelixAssignmentXmlSerializer. The XML was already validated so just stuff the validated values.
        /// </summary>
        /// <param name="xmlElement"></param>
        /// <param name="defaultPrefix"></param>
        /// <param name="nsmgr"></param>
        internal CSIPSelmelixAssignment(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
        {
            DeviceId = xmlElement.GetGuidFromElement("deviceId", defaultPrefix, nsmgr);
            // The parsed list is stored as returned. Equality and hashing then compare it element
            // by element, so the order of elements in the document matters.
            MirrorUsagePoints = xmlElement.TryGetMirrorUsagePointConfigurationArrayFromElement("mirrorUsagePoints", defaultPrefix, nsmgr);
        }

        /// <summary>
        /// Constructor for CSIPSelmelixAssignment for serializing to JSON.
        /// </summary>
        public CSIPSelmelixAssignment(Guid deviceId, IEnumerable<IMirrorUsagePointConfiguration>? mirrorUsagePoints = null)
        {
            // A Guid is a value type, so the default Guid is accepted here as a real device ID.
            // Nothing in this type rejects it.
            DeviceId = deviceId;
            // Converting to an ImmutableArray snapshots the caller's sequence, so later changes to
            // the caller's list do not change this record. A null argument stays null, which keeps
            // "no mirror usage points" distinct from an empty array.
            MirrorUsagePoints = mirrorUsagePoints?.ToImmutableArray();
        }

        /// <summary>
        /// Method for serializing this instance to a JSON stream.
        /// </summary>
        /// <param name="writer"></param>
        public void ToJson(Utf8JsonWriter writer)
        {
            // The JSON member order here matches the XML element order in WriteXmlElementsAsync.
            writer.WriteGuid("deviceId", DeviceId);
            // The Safe writer is used because MirrorUsagePoints is nullable.
            writer.SafeWriteObjectArray("mirrorUsagePoints", MirrorUsagePoints);
        }

        /// <summary>
        /// Method for serializing this instance to an XML stream.
        /// </summary>
        /// <param name="writer"></param>
        public async ValueTask ToXmlAsync(XmlWriter writer)
        {
            // The element is opened in the IEEE 2030.5 namespace with no explicit prefix, so the
            // writer picks the prefix. Attributes must be written before any child element. That
            // is why WriteXmlAttributesAsync runs before WriteXmlElementsAsync and the order must
            // not be swapped.
            await writer.WriteStartElementAsync(null, "CSIPSelmelixAssignment", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
            await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
            await WriteXmlElementsAsync(writer).ConfigureAwait(false);
            await writer.WriteEndElementAsync().ConfigureAwait(false);
        }

        /// <summary>
        /// This method writes the XML attributes of CSIPSelmelixAssignment. There are no XML attributes to write.
        /// </summary>
        /// <param name="writer"></param>
        public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
        {
            return ValueTask.CompletedTask;
        }

        /// <summary>
        /// This method writes the XML elements of CSIPSelmelixAssignment.
        /// </summary>
        /// <param name="writer"></param>
        public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
        {
            // Child elements are written with null prefix and namespace, so they go out under the
            // surrounding element's namespace.
            await writer.WriteGuidToElementAsync("deviceId", null, null, DeviceId).ConfigureAwait(false);
            await writer.SafeWriteObjectArrayToElementAsync("mirrorUsagePoints", null, null, MirrorUsagePoints).ConfigureAwait(false);
        }

        /// <summary>
        /// deviceId is of type xsd:hexBinary. It represents a length-encoded value for an ID-type. (SubDeviceHexBinary128)
        /// </summary>

        [System.Text.Json.Serialization.JsonPropertyName("deviceId")]
        [XmlElement("deviceId")]
        public Guid DeviceId { get; init; }

        /// <summary>
        /// mirrorUsagePoints is an array of MirrorUsagePoint Configurations. If this is present and has at least one SEP2 MUP Configuration, Mirror SEP2 MUPs will be created
        /// </summary>

        [System.Text.Json.Serialization.JsonPropertyName("mirrorUsagePoints")]
        [XmlElement("mirrorUsagePoints")]
        public IReadOnlyList<IMirrorUsagePointConfiguration>? MirrorUsagePoints { get; init; }

        /// <summary>
        /// This replaces the record's generated equality. Since the type is sealed,
        /// EqualityContract need not be compared. The list is compared as a sequence rather than by
        /// reference, so two instances parsed separately from the same input are equal.
        /// </summary>
        public bool Equals(CSIPSelmelixAssignment? other)
        {
            // A null other is never equal. DeviceId is checked first because it is the cheaper
            // comparison.
            return other is not null &&
                DeviceId == other.DeviceId &&
                MirrorUsagePoints.AreSequenceEqual(other.MirrorUsagePoints, null);
        }

        public override int GetHashCode()
        {
            // The hash must stay consistent with Equals. Both parts are derived from the same
            // fields Equals compares, so equal instances give equal sums. The addition may
            // overflow, which wraps silently in the default unchecked context.
            return DeviceId.GetHashCode() + MirrorUsagePoints.GetSequentalHashCode();
        }

        /// <summary>
        /// Returns the readable string representing the contents for this instance of CSIPSelmelixAssignment.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("CSIPSelmelixAssignment");
            sb.Append(" { ");
            // PrintMembers always returns true, so the closing space is always added. A typical
            // result is "CSIPSelmelixAssignment { DeviceId = 00000000-..., MirrorUsagePoints = ...
            // }".
            if (PrintMembers(sb))
                sb.Append(' ');
            sb.Append('}');
            return sb.ToString();
        }

        private bool PrintMembers(StringBuilder builder)
        {
            // Throws InsufficientExecutionStackException on very deep nesting instead of letting
            // the process die from a stack overflow.
            System.Runtime.CompilerServices.RuntimeHelpers.EnsureSufficientExecutionStack();

            builder.Append("DeviceId = ");
            builder.Append(DeviceId.ToString());
            builder.Append(", MirrorUsagePoints = ");
            // StringBuilder.Append(object) uses the list's own ToString rather than listing its
            // items. A null list appends nothing.
            builder.Append(MirrorUsagePoints);
            return true;
        }

        /// <summary>
        /// This copy constructor backs "with" expressions. The copy is shallow and shares the same
        /// list instance, which is fine while the list is not mutated.
        /// </summary>
        private CSIPSelmelixAssignment(CSIPSelmelixAssignment original)
        {
            DeviceId = original.DeviceId;
            MirrorUsagePoints = original.MirrorUsagePoints;
        }
    }

    public static class CSIPSelmelixAssignmentJsonSerializer
    {
        /// <summary>
        /// Extension method for parsing CSIPSelmelixAssignment from a JsonElement.
        /// </summary>
        /// <param name="element"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static CSIPSelmelixAssignment GetCSIPSelmelixAssignment(this JsonElement element)
        {
            // The JsonElement is assumed to have been validated already. The constructor does no
            // schema checks of its own.
            return new CSIPSelmelixAssignment(element);
        }

        /// <summary>
        /// Extension method for parsing CSIPSelmelixAssignment from a JsonElement object's property with name propertyName.
        /// </summary>
        /// <param name="element"></param>
        /// <param name="propertyName"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static CSIPSelmelixAssignment GetCSIPSelmelixAssignment(this JsonElement element, string propertyName)
        {
            // GetObject is the required-member variant. TryGetObject below is the optional one and
            // returns a nullable result.
            return element.GetObject(propertyName, GetCSIPSelmelixAssignment);
        }

        /// <summary>
        /// Extension method for parsing CSIPSelmelixAssignment from a JsonElement object's property with name propertyName.
        /// </summary>
        /// <param name="element"></param>
        /// <param name="propertyName"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static CSIPSelmelixAssignment? TryGetCSIPSelmelixAssignment(this JsonElement element, string propertyName)
        {
            return element.TryGetObject(propertyName, GetCSIPSelmelixAssignment);
        }

        /// <summary>
        /// Extension method for parsing an array of CSIPSelmelixAssignment from a JsonElement array.
        /// </summary>
        /// <param name="element"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<CSIPSelmelixAssignment> GetCSIPSelmelixAssignmentArray(this JsonElement element)
        {
            return element.GetObjectArray(GetCSIPSelmelixAssignment);
        }

        /// <summary>
        /// Extension method for parsing CSIPSelmelixAssignment array from a JsonElement object's property with name propertyName.
        /// </summary>
        /// <param name="element"></param>
        /// <param name="propertyName"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<CSIPSelmelixAssignment> GetCSIPSelmelixAssignmentArray(this JsonElement element, string propertyName)
        {
            return element.GetObjectArray(propertyName, GetCSIPSelmelixAssignment);
        }

        /// <summary>
        /// Extension method for parsing CSIPSelmelixAssignment array from a JsonElement object's property with name propertyName.
        /// </summary>
        /// <param name="element"></param>
        /// <param name="propertyName"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<CSIPSelmelixAssignment>? TryGetCSIPSelmelixAssignmentArray(this JsonElement element, string propertyName)
        {
            return element.TryGetObjectArray(propertyName, GetCSIPSelmelixAssignment);
        }
    }

    public static class CSIPSelmelixAssignmentXmlSerializer
    {
        /// <summary>
        /// extension method for parsing CSIPSelmelixAssignment from a XmlElement
        /// </summary>
        /// <param name="element"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static CSIPSelmelixAssignment GetCSIPSelmelixAssignmentFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            // When the caller supplies neither a prefix nor a namespace manager, "ns" is bound to
            // the 2030.5 namespace. Element lookups then resolve against that namespace. A caller
            // passing its own manager must supply a prefix that it actually maps.
            return new CSIPSelmelixAssignment(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
        }

        /// <summary>
        /// extension method for parsing CSIPSelmelixAssignment from a XmlElement with the name propertyName
        /// </summary>
        /// <param name="element"></param>
        /// <param name="propertyName"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static CSIPSelmelixAssignment GetCSIPSelmelixAssignmentFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            // The same "ns" defaults are applied here, so every overload resolves names the same
            // way as the single-element parser.
            return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetCSIPSelmelixAssignmentFromElement);
        }

        /// <summary>
        /// Extension method for parsing CSIPSelmelixAssignment from a XMLElement object's property with name propertyName.
        /// </summary>
        /// <param name="element"></param>
        /// <param name="propertyName"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static CSIPSelmelixAssignment? TryGetCSIPSelmelixAssignmentFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetCSIPSelmelixAssignmentFromElement);
        }

        /// <summary>
        /// Extension method for parsing CSIPSelmelixAssignment array from a XmlElement object's property with name propertyName.
        /// </summary>
        /// <param name="element"></param>
        /// <param name="propertyName"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<CSIPSelmelixAssignment> GetCSIPSelmelixAssignmentArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetCSIPSelmelixAssignmentFromElement);
        }

        /// <summary>
        /// Extension method for parsing CSIPSelmelixAssignment array from a XmlElement object's property with name propertyName.
        /// </summary>
        /// <param name="element"></param>
        /// <param name="propertyName"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<CSIPSelmelixAssignment>? TryGetCSIPSelmelixAssignmentArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetCSIPSelmelixAssignmentFromElement);
        }
    }
}

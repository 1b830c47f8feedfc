/*
 * Holds three optional capability values (average energy, maximum demand and implemented options)
 * in an immutable record, and moves them between that record, JSON and XML in the IEEE 2030.5
 * namespace. Reading goes through extension methods on JsonElement and XmlElement. These call the
 * record's internal constructors either directly or as the per-item converter for a named property
 * or an array. Writing goes through ToJson and ToXmlAsync. The XML readers fill in the prefix "ns"
 * and a matching namespace manager when the caller passes none.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Graph;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.SolarPanels
{

    [XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "DERDRLCCapabilities")]
    public sealed record DERDRLCCapabilities  : IDERDRLCCapabilities
    {

        /// <summary>
        /// All three properties are nullable and are read with the TryGet helpers, unlike the Get
        /// helpers used for the required fields of SolarPanelMetadata.
        /// </summary>
        [JsonPropertyName("averageEnergy")]
        [XmlElement("averageEnergy")]
        public double? AverageEnergy { get; init; } = default;

        [JsonPropertyName("maxDemand")]
        [XmlElement("maxDemand")]
        public double? MaxDemand { get; init; } = default;

        [JsonPropertyName("optionsImplemented")]
        [XmlElement("optionsImplemented")]
        public string? OptionsImplemented { get; init; } = default;

        /// <summary>
        /// Every parameter defaults to null, so new DERDRLCCapabilities() yields a record with all
        /// three values null; the init accessors still let with-expressions change single values on
        /// a copy.
        /// </summary>
        public DERDRLCCapabilities(double? averageEnergy = default,
                                   double? maxDemand = default,
                                   string? optionsImplemented = default)
        {
            
           this.AverageEnergy = averageEnergy;
           
            
           this.MaxDemand = maxDemand;
           
            
           this.OptionsImplemented = optionsImplemented;
           
        }

        /// <summary>
        /// Expects the element to be the capabilities object itself, not its parent;
        /// GetDERDRLCCapabilities(element, propertyName) handles reading from a named property.
        /// </summary>
        internal DERDRLCCapabilities(JsonElement json) {
           // AverageEnergy
           this.AverageEnergy = json.TryGetDouble("averageEnergy");
           // MaxDemand
           this.MaxDemand = json.TryGetDouble("maxDemand");
           // OptionsImplemented
           this.OptionsImplemented = json.TryGetString("optionsImplemented");
        }

        /// <summary>
        /// Reads each child element by local name, passing defaultPrefix and nsmgr to every lookup;
        /// the extension methods below supply both when their caller passes null.
        /// </summary>
        internal DERDRLCCapabilities(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) {
            // AverageEnergy
            this.AverageEnergy = xmlElement.TryGetDoubleFromElement("averageEnergy", defaultPrefix, nsmgr);
            // MaxDemand
            this.MaxDemand = xmlElement.TryGetDoubleFromElement("maxDemand", defaultPrefix, nsmgr);
            // OptionsImplemented
            this.OptionsImplemented = xmlElement.TryGetStringFromElement("optionsImplemented", defaultPrefix, nsmgr);
        }

        /// <summary>
        /// Writes only the three properties, with no WriteStartObject or WriteEndObject, so the
        /// caller must already have opened a JSON object.
        /// </summary>
        public void ToJson(Utf8JsonWriter writer)
        {
            writer.SafeWriteDouble("averageEnergy", this.AverageEnergy);
            writer.SafeWriteDouble("maxDemand", this.MaxDemand);
            writer.SafeWriteString("optionsImplemented", this.OptionsImplemented);
        }
        
        public async ValueTask ToXmlAsync(XmlWriter writer)
        {
             await writer.WriteStartElementAsync(null, "DERDRLCCapabilities", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
                // Attributes go before child elements because an XmlWriter accepts attributes only
                // directly after a start element and before any content.
                await this.WriteXmlAttributesAsync(writer).ConfigureAwait(false);
                await this.WriteXmlElementsAsync(writer).ConfigureAwait(false);
            await writer.WriteEndElementAsync().ConfigureAwait(false);
        }

        /// <summary>
        /// This type has no attributes, so the method returns an already completed task and keeps
        /// the attribute-then-element sequence of ToXmlAsync intact.
        /// </summary>
        public ValueTask WriteXmlAttributesAsync(XmlWriter writer) {
            return ValueTask.CompletedTask;
        }

        /// <summary>
        /// Writes the children in a fixed order (averageEnergy, maxDemand, optionsImplemented) and
        /// no enclosing element, so it fits inside an element the caller has already started.
        /// </summary>
        public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
        {
            
                await writer.SafeWriteDoubleToElementAsync("averageEnergy", null ,null, this.AverageEnergy).ConfigureAwait(false);

              
                await writer.SafeWriteDoubleToElementAsync("maxDemand", null ,null, this.MaxDemand).ConfigureAwait(false);

              
                await writer.SafeWriteStringToElementAsync("optionsImplemented", null ,null, this.OptionsImplemented).ConfigureAwait(false);

            
        }
    }

    /// <summary>
    /// GetDERDRLCCapabilities(element) is the converter that the property and array overloads pass
    /// to the shared helpers.
    /// </summary>
    public static class DERDRLCCapabilitiesJsonSerializer
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static DERDRLCCapabilities GetDERDRLCCapabilities(this JsonElement element) {
            return new DERDRLCCapabilities(element);
        }

        /// <summary>
        /// Reads the object held under propertyName; the TryGet overload below differs only in
        /// returning a nullable record.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static DERDRLCCapabilities GetDERDRLCCapabilities(this JsonElement element, string propertyName) {
            return element.GetObject<DERDRLCCapabilities>(propertyName, GetDERDRLCCapabilities);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static DERDRLCCapabilities? TryGetDERDRLCCapabilities(this JsonElement element, string propertyName) {
            return element.TryGetObject<DERDRLCCapabilities>(propertyName, GetDERDRLCCapabilities);
        }
        /// <summary>
        /// Treats the element itself as the array and converts each item with
        /// GetDERDRLCCapabilities into a read-only list.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<DERDRLCCapabilities> GetDERDRLCCapabilitiesArray(this JsonElement element) {
            return element.GetObjectArray<DERDRLCCapabilities>(GetDERDRLCCapabilities);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<DERDRLCCapabilities> GetDERDRLCCapabilitiesArray(this JsonElement element, string propertyName) {
            return element.GetObjectArray<DERDRLCCapabilities>(propertyName, GetDERDRLCCapabilities);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<DERDRLCCapabilities>? TryGetDERDRLCCapabilitiesArray(this JsonElement element, string propertyName) {
            return element.TryGetObjectArray<DERDRLCCapabilities>(propertyName, GetDERDRLCCapabilities);
        }
    }

    /// <summary>
    /// Every overload substitutes the prefix "ns" and a namespace manager built for "ns" and the
    /// 2030.5 namespace when the caller passes null.
    /// </summary>
    public static class DERDRLCCapabilitiesXmlSerializer
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static DERDRLCCapabilities GetDERDRLCCapabilitiesFromElement(
            this XmlElement xmlElement,
            string defaultPrefix = null,
            XmlNamespaceManager nsmgr = null)
        {
            // The manager is always built for "ns", whatever defaultPrefix holds. A caller passing
            // another prefix should therefore also pass a manager that binds it. For example,
            // defaultPrefix "p" with nsmgr null pairs "p" with a manager made only for "ns".
            return new DERDRLCCapabilities(xmlElement, 
                                           defaultPrefix ?? "ns", 
                                           nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static DERDRLCCapabilities GetDERDRLCCapabilitiesFromElement(
            this XmlElement xmlElement,
            string propertyName,
            string defaultPrefix = null,
            XmlNamespaceManager nsmgr = null)
        {
            // Hands the resolved prefix and manager to the shared helper, with the element reader
            // above as the converter for the child named propertyName.
            return xmlElement.GetObjectFromElement<DERDRLCCapabilities>(propertyName,
                                                   defaultPrefix ?? "ns", 
                                                   nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
                                                   GetDERDRLCCapabilitiesFromElement);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static DERDRLCCapabilities? TryGetDERDRLCCapabilitiesFromElement(
            this XmlElement xmlElement,
            string propertyName,
            string defaultPrefix = null,
            XmlNamespaceManager nsmgr = null)
        {
            return xmlElement.TryGetObjectFromElement<DERDRLCCapabilities>(propertyName, 
                                                      defaultPrefix ?? "ns", 
                                                      nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
                                                      GetDERDRLCCapabilitiesFromElement);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<DERDRLCCapabilities> GetDERDRLCCapabilitiesArrayFromElement(
            this XmlElement xmlElement,
            string propertyName,
            string defaultPrefix = null,
            XmlNamespaceManager nsmgr = null)
        {
            // Converts every matching child into a record and returns them as a read-only list;
            // the TryGet form below returns a nullable list.
            return xmlElement.GetObjectArrayFromElement<DERDRLCCapabilities>(propertyName,
                                                        defaultPrefix ?? "ns", 
                                                        nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
                                                        GetDERDRLCCapabilitiesFromElement);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<DERDRLCCapabilities>? TryGetDERDRLCCapabilitiesArrayFromElement(
            this XmlElement xmlElement,
            string propertyName,
            string defaultPrefix = null,
            XmlNamespaceManager nsmgr = null)
        {
            return xmlElement.TryGetObjectArrayFromElement<DERDRLCCapabilities>(propertyName, 
                                                           defaultPrefix ?? "ns", 
                                                           nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
                                                           GetDERDRLCCapabilitiesFromElement);
        }
    }
}

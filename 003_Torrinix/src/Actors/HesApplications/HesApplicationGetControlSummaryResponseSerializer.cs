/*
 * Turns parsed JSON and XML into HesApplicationGetControlSummaryResponse records by calling the
 * record's internal constructors. In each class the first method converts one element directly,
 * and the named-property, Try and array methods pass that converter as a method group to shared
 * helpers. The XML methods fill in a default 'ns' prefix and, when no namespace manager is given,
 * build one that maps 'ns' to the same 2030.5 namespace the record writes, so callers may omit
 * both.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Text.Json;
using System.Xml;
using System.Xml.Serialization;

using Torrinix.Actors.Devices.Selmelix.Controls;

using Torrinix.Text.Json;

namespace Torrinix.Actors.HesApplications
{
    public static class HesApplicationGetControlSummaryResponseJsonSerializer
    {
        /// <summary>
        /// AggressiveInlining asks the JIT to inline these one-line wrappers into their callers.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static HesApplicationGetControlSummaryResponse GetHesApplicationGetControlSummaryResponse(this JsonElement element)
        {
            // The element must be the JSON object holding the record's own properties, since both
            // base(json) and the control lookup read directly from it.
            return new HesApplicationGetControlSummaryResponse(element);
        }
        
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static HesApplicationGetControlSummaryResponse GetHesApplicationGetControlSummaryResponse(this JsonElement element, string propertyName)
        {
            // Reads the named property of element through GetObject, converting it with the method
            // above.
            return element.GetObject(propertyName, GetHesApplicationGetControlSummaryResponse);
        }
        
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static HesApplicationGetControlSummaryResponse TryGetHesApplicationGetControlSummaryResponse(this JsonElement element, string propertyName)
        {
            // Same lookup as above, but routed through TryGetObject instead of GetObject.
            return element.TryGetObject(propertyName, GetHesApplicationGetControlSummaryResponse);
        }
        
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<HesApplicationGetControlSummaryResponse> GetHesApplicationGetControlSummaryResponseArray(this JsonElement element)
        {
            // Passes element itself, not a named property, to GetObjectArray with the
            // single-object converter.
            return element.GetObjectArray(GetHesApplicationGetControlSummaryResponse);
        }
        
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<HesApplicationGetControlSummaryResponse> GetHesApplicationGetControlSummaryResponseArray(this JsonElement element, string propertyName)
        {
            // Passes propertyName and the single-object converter to GetObjectArray.
            return element.GetObjectArray(propertyName, GetHesApplicationGetControlSummaryResponse);
        }
        
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<HesApplicationGetControlSummaryResponse> TryGetHesApplicationGetControlSummaryResponseArray(this JsonElement element, string propertyName)
        {
            // Try counterpart of the named-property array read.
            return element.TryGetObjectArray(propertyName, GetHesApplicationGetControlSummaryResponse);
        }
    }
    


    public static class HesApplicationGetControlSummaryResponseXmlSerializer
    {

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static HesApplicationGetControlSummaryResponse GetHesApplicationGetControlSummaryResponseFromElement(
            this XmlElement xmlElement,
            string defaultPrefix = null,
            XmlNamespaceManager nsmgr = null)
        {
            // The right side of each ?? runs only when its left side is null, so no namespace
            // manager is built when the caller supplies one; the default binds the prefix 'ns' to
            // the namespace this record is written in.
            return new HesApplicationGetControlSummaryResponse(xmlElement,defaultPrefix ?? "ns",nsmgr ?? xmlElement.DefaultNamespaceManager("ns","urn:ieee:std:2030.5:ns"));
        }
        
        
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static HesApplicationGetControlSummaryResponse GetHesApplicationGetControlSummaryResponseFromElement(
            this XmlElement xmlElement, 
            string propertyName, 
            string defaultPrefix = null,
            XmlNamespaceManager nsmgr = null)
        {
            // Defaults are resolved here before the call, so GetObjectFromElement receives the
            // caller's prefix or 'ns', and a manager, along with the converter.
            return xmlElement.GetObjectFromElement(propertyName,defaultPrefix ?? "ns",nsmgr ?? xmlElement.DefaultNamespaceManager("ns","urn:ieee:std:2030.5:ns"),GetHesApplicationGetControlSummaryResponseFromElement);
        }
        
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static HesApplicationGetControlSummaryResponse TryGetHesApplicationGetControlSummaryResponseFromElement(
            this XmlElement xmlElement, 
            string propertyName, 
            string defaultPrefix = null,
            XmlNamespaceManager nsmgr = null)
        {
            // Differs from the method above only in calling TryGetObjectFromElement.
            return xmlElement.TryGetObjectFromElement(propertyName,defaultPrefix ?? "ns",nsmgr ?? xmlElement.DefaultNamespaceManager("ns","urn:ieee:std:2030.5:ns"),GetHesApplicationGetControlSummaryResponseFromElement);
        }
        

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<HesApplicationGetControlSummaryResponse> GetHesApplicationGetControlSummaryResponseArrayFromElement(
            this XmlElement xmlElement, 
            string propertyName, 
            string defaultPrefix = null,
            XmlNamespaceManager nsmgr = null)
        {
            // Array variant; it passes the same resolved prefix, manager and converter as the
            // single-object reads.
            return xmlElement.GetObjectArrayFromElement(propertyName,defaultPrefix ?? "ns",nsmgr ?? xmlElement.DefaultNamespaceManager("ns","urn:ieee:std:2030.5:ns"),GetHesApplicationGetControlSummaryResponseFromElement);
        }
        
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<HesApplicationGetControlSummaryResponse> TryGetHesApplicationGetControlSummaryResponseArrayFromElement(
            this XmlElement xmlElement, 
            string propertyName, 
            string defaultPrefix = null,
            XmlNamespaceManager nsmgr = null)
        {
            // Try counterpart of the array read, with identical defaulting.
            return xmlElement.TryGetObjectArrayFromElement(propertyName,defaultPrefix ?? "ns",nsmgr ?? xmlElement.DefaultNamespaceManager("ns","urn:ieee:std:2030.5:ns"),GetHesApplicationGetControlSummaryResponseFromElement);
        }
    }
}

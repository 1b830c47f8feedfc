/*
 * Supplies extension methods that turn parsed JSON and XML into
 * HesApplicationListControlSummaryRequest records. The first method of each class calls the
 * record's internal constructor, and the named-property, Try and array methods reuse it by passing
 * it as a method group to shared helpers. The XML methods default the prefix to 'ns' and, when no
 * namespace manager is given, create one binding 'ns' to the 2030.5 namespace that ToXmlAsync
 * writes; the record's constructor then hands that prefix and manager on to the filter read.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Text.Json;
using System.Xml;
using System.Xml.Serialization;

using Torrinix.Text.Json;

namespace Torrinix.Actors.HesApplications
{
    public static class HesApplicationListControlSummaryRequestJsonSerializer
    {
        /// <summary>
        /// Inlining is requested because each method only forwards to a constructor or a helper.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static HesApplicationListControlSummaryRequest GetHesApplicationListControlSummaryRequest(this JsonElement element)
        {
            // element must be the request object itself; both the base constructor and the filter
            // lookup read from it.
            return new HesApplicationListControlSummaryRequest(element);
        }
        
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static HesApplicationListControlSummaryRequest GetHesApplicationListControlSummaryRequest(this JsonElement element, string propertyName)
        {
            // Reads the property named propertyName through GetObject and converts it with the
            // overload above.
            return element.GetObject(propertyName, GetHesApplicationListControlSummaryRequest);
        }
        
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static HesApplicationListControlSummaryRequest TryGetHesApplicationListControlSummaryRequest(this JsonElement element, string propertyName)
        {
            // Identical to the method above except that it calls TryGetObject.
            return element.TryGetObject(propertyName, GetHesApplicationListControlSummaryRequest);
        }
        
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<HesApplicationListControlSummaryRequest> GetHesApplicationListControlSummaryRequestArray(this JsonElement element)
        {
            // element itself, not a property of it, is handed to GetObjectArray.
            return element.GetObjectArray(GetHesApplicationListControlSummaryRequest);
        }
        
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<HesApplicationListControlSummaryRequest> GetHesApplicationListControlSummaryRequestArray(this JsonElement element, string propertyName)
        {
            // Passes propertyName and the single-object converter to GetObjectArray.
            return element.GetObjectArray(propertyName, GetHesApplicationListControlSummaryRequest);
        }
        
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<HesApplicationListControlSummaryRequest> TryGetHesApplicationListControlSummaryRequestArray(this JsonElement element, string propertyName)
        {
            // Try counterpart of the named-property array read.
            return element.TryGetObjectArray(propertyName, GetHesApplicationListControlSummaryRequest);
        }
    }
    


    public static class HesApplicationListControlSummaryRequestXmlSerializer
    {

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static HesApplicationListControlSummaryRequest GetHesApplicationListControlSummaryRequestFromElement(
            this XmlElement xmlElement,
            string defaultPrefix = null,
            XmlNamespaceManager nsmgr = null)
        {
            // ?? evaluates its right side only for null, so DefaultNamespaceManager runs only when
            // the caller passes no manager; otherwise the caller's manager and prefix flow on
            // unchanged to the filter read.
            return new HesApplicationListControlSummaryRequest(xmlElement,defaultPrefix ?? "ns",nsmgr ?? xmlElement.DefaultNamespaceManager("ns","urn:ieee:std:2030.5:ns"));
        }
        
        
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static HesApplicationListControlSummaryRequest GetHesApplicationListControlSummaryRequestFromElement(
            this XmlElement xmlElement, 
            string propertyName, 
            string defaultPrefix = null,
            XmlNamespaceManager nsmgr = null)
        {
            // Defaults are filled in before calling GetObjectFromElement, which receives the
            // resolved prefix, manager and converter together.
            return xmlElement.GetObjectFromElement(propertyName,defaultPrefix ?? "ns",nsmgr ?? xmlElement.DefaultNamespaceManager("ns","urn:ieee:std:2030.5:ns"),GetHesApplicationListControlSummaryRequestFromElement);
        }
        
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static HesApplicationListControlSummaryRequest TryGetHesApplicationListControlSummaryRequestFromElement(
            this XmlElement xmlElement, 
            string propertyName, 
            string defaultPrefix = null,
            XmlNamespaceManager nsmgr = null)
        {
            // Only the helper differs from the method above: TryGetObjectFromElement.
            return xmlElement.TryGetObjectFromElement(propertyName,defaultPrefix ?? "ns",nsmgr ?? xmlElement.DefaultNamespaceManager("ns","urn:ieee:std:2030.5:ns"),GetHesApplicationListControlSummaryRequestFromElement);
        }
        

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<HesApplicationListControlSummaryRequest> GetHesApplicationListControlSummaryRequestArrayFromElement(
            this XmlElement xmlElement, 
            string propertyName, 
            string defaultPrefix = null,
            XmlNamespaceManager nsmgr = null)
        {
            // Array read with the same defaulting; the resolved prefix and manager go to
            // GetObjectArrayFromElement with the converter.
            return xmlElement.GetObjectArrayFromElement(propertyName,defaultPrefix ?? "ns",nsmgr ?? xmlElement.DefaultNamespaceManager("ns","urn:ieee:std:2030.5:ns"),GetHesApplicationListControlSummaryRequestFromElement);
        }
        
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<HesApplicationListControlSummaryRequest> TryGetHesApplicationListControlSummaryRequestArrayFromElement(
            this XmlElement xmlElement, 
            string propertyName, 
            string defaultPrefix = null,
            XmlNamespaceManager nsmgr = null)
        {
            // Try counterpart of the array read above, with identical defaults.
            return xmlElement.TryGetObjectArrayFromElement(propertyName,defaultPrefix ?? "ns",nsmgr ?? xmlElement.DefaultNamespaceManager("ns","urn:ieee:std:2030.5:ns"),GetHesApplicationListControlSummaryRequestFromElement);
        }
    }
}

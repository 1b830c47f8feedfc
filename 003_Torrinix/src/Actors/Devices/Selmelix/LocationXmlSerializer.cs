/*
 * Reads values of the Location enum from XML by adding typed extension methods on XmlElement. Each
 * method forwards straight to a generic string-enum helper with Location as the type argument and
 * returns that helper's result. The overloads vary along three lines: reading from the element or
 * from an attribute, Get or TryGet, and one value or a list. Every overload that takes
 * defaultPrefix passes "ns" when it is null.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;

// ReSharper disable once CheckNamespace
namespace Torrinix.Actors.Devices.Selmelix;


   //The following static class implements helper methods to read Location values from XML elements and attributes
   public static class LocationXmlSerializer
    {
        
        /// <summary>
        /// This overload takes no property name, prefix or namespace manager, so no "ns" fallback
        /// applies to it.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Location GetLocationFromElement(this System.Xml.XmlElement element)
        {
            return element.GetStringEnumFromElement<Location>();
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Location GetLocationFromElement(this System.Xml.XmlElement element, string propertyName, string defaultPrefix, System.Xml.XmlNamespaceManager nsmgr)
        {
            // For example, a null defaultPrefix reaches the helper as "ns", while "dev" is passed
            // through unchanged.
            return element.GetStringEnumFromElement<Location>(propertyName, defaultPrefix ?? "ns", nsmgr);
        }

        /// <summary>
        /// Unlike the matching Get overload, this returns Location?, so callers must be ready for
        /// null.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Location? TryGetLocationFromElement(this System.Xml.XmlElement element, string propertyName, string defaultPrefix, System.Xml.XmlNamespaceManager nsmgr)
        {
            return element.TryGetStringEnumFromElement<Location>(propertyName, defaultPrefix ?? "ns", nsmgr);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static System.Collections.Generic.IReadOnlyList<Location> GetLocationArrayFromElement(this System.Xml.XmlElement element, string propertyName, string defaultPrefix, System.Xml.XmlNamespaceManager nsmgr)
        {
            return element.GetStringEnumArrayFromElement<Location>(propertyName, defaultPrefix ?? "ns", nsmgr);
        }

        /// <summary>
        /// This has the same return type as GetLocationArrayFromElement; the two differ only in
        /// which helper they call.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static System.Collections.Generic.IReadOnlyList<Location> TryGetLocationArrayFromElement(this System.Xml.XmlElement element, string propertyName, string defaultPrefix, System.Xml.XmlNamespaceManager nsmgr)
        {
            return element.TryGetStringEnumArrayFromElement<Location>(propertyName, defaultPrefix ?? "ns", nsmgr);
        }

        /// <summary>
        /// The attribute overloads mirror the element ones but route propertyName through the
        /// attribute helpers instead.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Location GetLocationFromAttribute(this System.Xml.XmlElement element, string propertyName, string defaultPrefix, System.Xml.XmlNamespaceManager nsmgr)
        {
            return element.GetStringEnumFromAttribute<Location>(propertyName, defaultPrefix ?? "ns", nsmgr);
        }

        /// <summary>
        /// Returns Location? like its element counterpart, so a null result has to be handled.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Location? TryGetLocationFromAttribute(this System.Xml.XmlElement element, string propertyName, string defaultPrefix, System.Xml.XmlNamespaceManager nsmgr)
        {
            return element.TryGetStringEnumFromAttribute<Location>(propertyName, defaultPrefix ?? "ns", nsmgr);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static System.Collections.Generic.IReadOnlyList<Location> GetLocationArrayFromAttribute(this System.Xml.XmlElement element, string propertyName, string defaultPrefix, System.Xml.XmlNamespaceManager nsmgr)
        {
            return element.GetStringEnumArrayFromAttribute<Location>(propertyName, defaultPrefix ?? "ns", nsmgr);
        }

        /// <summary>
        /// This has the same list return type as GetLocationArrayFromAttribute and differs only in
        /// calling the TryGet helper.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static System.Collections.Generic.IReadOnlyList<Location> TryGetLocationArrayFromAttribute(this System.Xml.XmlElement element, string propertyName, string defaultPrefix, System.Xml.XmlNamespaceManager nsmgr)
        {
            return element.TryGetStringEnumArrayFromAttribute<Location>(propertyName, defaultPrefix ?? "ns", nsmgr);
        }


    }

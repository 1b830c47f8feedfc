/*
 * Adds XmlElement extension methods that build SelmelixSubsystemForecast records from this
 * element, from a named child, or as lists. Each method replaces a missing prefix with "ns" and a
 * missing namespace manager with one made by DefaultNamespaceManager from "ns" and the urn
 * namespace, then hands the parsing to the record's internal XML constructor.
 */
using Torrinix.Common.TimeSeries;
using Torrinix.Graph;
using Torrinix.Text;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix.Protocol
{
    public static class SelmelixSubsystemForecastXmlSerializer
    {
        /// <summary>
        /// The fallback manager is always built with the prefix "ns", whatever defaultPrefix is
        /// passed, so a caller using another prefix should also pass a manager that maps it.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixSubsystemForecast GetSelmelixSubsystemForecastFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
            new SelmelixSubsystemForecast(xmlElement, defaultPrefix ?? "ns",
                nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

        /// <summary>
        /// Locates the child named propertyName, then parses it with
        /// GetSelmelixSubsystemForecastFromElement, passed in as a method group.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixSubsystemForecast GetSelmelixSubsystemForecastFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
            xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns",
                nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
                GetSelmelixSubsystemForecastFromElement);

        /// <summary>
        /// Nullable single result; which inputs give null is decided by TryGetObjectFromElement.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixSubsystemForecast? TryGetSelmelixSubsystemForecastFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
            xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns",
                nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
                GetSelmelixSubsystemForecastFromElement);

        /// <summary>
        /// Parses each matching child as a forecast with the same element-level parser and the same
        /// prefix and manager defaults.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixSubsystemForecast> GetSelmelixSubsystemForecastArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
            xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns",
                nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
                GetSelmelixSubsystemForecastFromElement);

        /// <summary>
        /// Nullable list result; the null cases are decided by TryGetObjectArrayFromElement.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixSubsystemForecast>? TryGetSelmelixSubsystemForecastArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
            xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns",
                nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
                GetSelmelixSubsystemForecastFromElement);
    }
}

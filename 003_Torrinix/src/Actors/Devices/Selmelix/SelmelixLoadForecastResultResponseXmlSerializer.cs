/*
 * Extension methods that build load-forecast result responses from XML elements. A null prefix
 * becomes "ns" and a null namespace manager becomes one that maps "ns" to urn:ieee:std:2030.5:ns,
 * so callers can pass only the element. The named overloads hand the element to shared lookup
 * helpers, with the element-only overload as allocator.
 */
using System.Xml;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using System.Xml.Schema;

namespace Torrinix.Actors.Devices.Selmelix
{
#pragma warning disable CS0102

    public static partial class SelmelixLoadForecastResultResponseXmlSerializer
    {
        /// <summary>
        /// Wraps the element itself; for example, a call with no prefix or manager passes "ns" and
        /// a freshly built manager for that namespace to the constructor.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixLoadForecastResultResponse GetSelmelixLoadForecastResultResponseFromElement(this XmlElement xmlElement, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
        {
            return new SelmelixLoadForecastResultResponse(
                xmlElement: xmlElement,
                defaultPrefix: defaultPrefix ?? "ns",
                nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", @"urn:ieee:std:2030.5:ns"));
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixLoadForecastResultResponse GetSelmelixLoadForecastResultResponseFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default) => xmlElement.GetObjectFromElement(
            propertyName: propertyName,
            defaultPrefix: defaultPrefix ?? "ns",
            nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", @"urn:ieee:std:2030.5:ns"),
            allocator: GetSelmelixLoadForecastResultResponseFromElement);

        /// <summary>
        /// Nullable form of the named lookup, with the same defaults.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixLoadForecastResultResponse? TryGetSelmelixLoadForecastResultResponseFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default) => xmlElement.TryGetObjectFromElement(
            propertyName: propertyName,
            defaultPrefix: defaultPrefix ?? "ns",
            nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", @"urn:ieee:std:2030.5:ns"),
            allocator: GetSelmelixLoadForecastResultResponseFromElement);
    }
}

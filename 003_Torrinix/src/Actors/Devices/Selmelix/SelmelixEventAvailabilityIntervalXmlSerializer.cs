/*
 * Extension readers that turn one element, a named child or a named list of children into
 * SelmelixEventAvailabilityInterval values. Every method resolves prefix and namespace manager the
 * same way. A null prefix becomes ns, and a null manager is replaced by one that maps ns to the
 * class's namespace. The single-element reader calls the type's XML constructor, and the other
 * four pass that reader to generic helpers.
 */
#pragma warning disable CS8669

using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Runtime.CompilerServices;
using System.Collections.Generic;

namespace Torrinix.Actors.Devices.Selmelix
{
    /// <summary>
    /// Extension readers that build SelmelixEventAvailabilityInterval values from XML elements in the
    /// IEEE 2030.5 namespace.
    /// </summary>
    public static class SelmelixEventAvailabilityIntervalXmlSerializer
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixEventAvailabilityInterval GetSelmelixEventAvailabilityIntervalFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            // A null manager is replaced by one built for ns alone. A prefix other than ns
            // therefore needs a manager, supplied by the caller, that binds it.
            return new SelmelixEventAvailabilityInterval(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
        }
        /// <summary>
        /// Passed as a delegate, the single-element reader is what every named or array lookup uses
        /// to build each item.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixEventAvailabilityInterval GetSelmelixEventAvailabilityIntervalFromElement(this XmlElement? xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) 
            => xmlElement.GetObjectFromElement<SelmelixEventAvailabilityInterval>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixEventAvailabilityIntervalFromElement);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixEventAvailabilityInterval? TryGetSelmelixEventAvailabilityIntervalFromElement(this XmlElement? xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) 
            => xmlElement.TryGetObjectFromElement<SelmelixEventAvailabilityInterval>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixEventAvailabilityIntervalFromElement);
        /// <summary>
        /// Get and Try differ only in the helper they call. The Try forms return nullable results
        /// for the caller to check.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixEventAvailabilityInterval> GetSelmelixEventAvailabilityIntervalArrayFromElement(this XmlElement? xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
            => xmlElement.GetObjectArrayFromElement<SelmelixEventAvailabilityInterval>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixEventAvailabilityIntervalFromElement);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixEventAvailabilityInterval>? TryGetSelmelixEventAvailabilityIntervalArrayFromElement(this XmlElement? xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
            => xmlElement.TryGetObjectArrayFromElement<SelmelixEventAvailabilityInterval>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixEventAvailabilityIntervalFromElement);
    }
}

/*
 * Turns XmlElement nodes into SelmelixDevice instances, either one at a time, from a named child,
 * or as lists. Each overload resolves its defaults first. It then either builds the device through
 * the SelmelixDevice constructor or hands a named lookup to a generic helper, giving that helper
 * the single-element overload as its per-node parser. Because the defaults are resolved before the
 * helper runs, the caller's prefix and manager reach every nested parse. An omitted manager is
 * built fresh on each call from the element passed in.
 */
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

#nullable enable
namespace Torrinix.Actors.Devices.Selmelix
{
    /// <summary>
    /// XML entry points for SelmelixDevice. When no prefix or namespace manager is passed, each call
    /// maps the prefix "ns" to the IEEE 2030.5 namespace.
    /// </summary>
    public static class SelmelixDeviceXmlSerializer
    {
        /// <summary>
        /// Base overload that the others funnel into and the only one that calls the SelmelixDevice
        /// constructor, so a change to how defaults apply here affects every overload.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixDevice GetSelmelixDeviceFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
         => new SelmelixDevice(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

        /// <summary>
        /// Passes the method group GetSelmelixDeviceFromElement, so nested elements are parsed with
        /// the prefix and manager chosen here.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixDevice GetSelmelixDeviceFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
         => xmlElement.GetObjectFromElement<SelmelixDevice>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixDeviceFromElement);

        /// <summary>
        /// The result is nullable, so the Try helper can hand back null for propertyName instead of
        /// a device.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixDevice? TryGetSelmelixDeviceFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
         => xmlElement.TryGetObjectFromElement<SelmelixDevice>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixDeviceFromElement);

        /// <summary>
        /// Each matched child goes through the single-element overload with the same resolved
        /// prefix and manager.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static System.Collections.Generic.IReadOnlyList<SelmelixDevice> GetSelmelixDeviceArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
         => xmlElement.GetObjectArrayFromElement<SelmelixDevice>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixDeviceFromElement);

        /// <summary>
        /// Try form of the list read, with the same per-item parser as
        /// GetSelmelixDeviceArrayFromElement.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static System.Collections.Generic.IReadOnlyList<SelmelixDevice> TryGetSelmelixDeviceArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
         => xmlElement.TryGetObjectArrayFromElement<SelmelixDevice>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixDeviceFromElement);
    }
}
#nullable restore

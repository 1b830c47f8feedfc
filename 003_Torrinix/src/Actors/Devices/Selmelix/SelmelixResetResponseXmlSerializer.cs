/*
 * Turns XML elements into SelmelixResetResponse values. Each overload first replaces a missing
 * prefix with "ns" and a missing namespace manager with one built from xmlElement. It then either
 * calls the type's XML constructor directly or hands GetSelmelixResetResponseFromElement to a
 * generic lookup helper as the per-item reader.
 */
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix
{
    /// <summary>
    /// Extension methods that build SelmelixResetResponse values from XML elements, filling in a
    /// prefix and namespace manager when the caller leaves them out.
    /// </summary>
    public static class SelmelixResetResponseXmlSerializer
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixResetResponse GetSelmelixResetResponseFromElement(this XmlElement xmlElement, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
        {
            // Example: called with only an element, the constructor gets prefix "ns" and
            // xmlElement.DefaultNamespaceManager(); passing "p" and an explicit manager keeps both
            // unchanged.
            return new(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager());
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixResetResponse GetSelmelixResetResponseFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
        {
            // The defaults are resolved here before the call, so the helper always receives a
            // non-null prefix and manager. The default manager is built from the parent element,
            // not from the child named propertyName.
            return xmlElement.GetObjectFromElement<SelmelixResetResponse>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetSelmelixResetResponseFromElement);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixResetResponse? TryGetSelmelixResetResponseFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
        {
            return xmlElement.TryGetObjectFromElement<SelmelixResetResponse>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetSelmelixResetResponseFromElement);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixResetResponse> GetSelmelixResetResponseArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
        {
            // Array form: same defaults, with the same reader passed for the items the helper
            // finds under propertyName.
            return xmlElement.GetObjectArrayFromElement<SelmelixResetResponse>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetSelmelixResetResponseFromElement);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixResetResponse>? TryGetSelmelixResetResponseArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
        {
            return xmlElement.TryGetObjectArrayFromElement<SelmelixResetResponse>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetSelmelixResetResponseFromElement);
        }
    }
}

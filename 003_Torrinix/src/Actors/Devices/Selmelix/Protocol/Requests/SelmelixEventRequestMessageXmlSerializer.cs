/*
 * Reads SelmelixEventRequestMessage records from XML: as the element itself, as a child found by
 * property name, or as an array under that name. The element-level overload calls the record's
 * internal XML constructor. The property and array forms resolve the prefix and namespace manager
 * first, then pass them to the shared XML helpers together with this method group, which reads
 * each matched element.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.Requests
{
    /// <summary>
    /// XML extension helpers for SelmelixEventRequestMessage; a null prefix becomes "ns" and a null
    /// manager becomes the element's default manager.
    /// </summary>
    public static class SelmelixEventRequestMessageXmlSerializer
    {
        [MethodImpl( MethodImplOptions.AggressiveInlining )]
        public static SelmelixEventRequestMessage GetSelmelixEventRequestMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            // Both values are resolved before construction because the internal constructor
            // declares a non-nullable prefix and manager.
            return new SelmelixEventRequestMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager());
        }

        [MethodImpl( MethodImplOptions.AggressiveInlining )]
        public static SelmelixEventRequestMessage GetSelmelixEventRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            // Resolving the fallbacks here means the per-element reader receives values that are
            // already non-null.
            return xmlElement.GetObjectFromElement( propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetSelmelixEventRequestMessageFromElement );
        }

        [MethodImpl( MethodImplOptions.AggressiveInlining )]
        public static SelmelixEventRequestMessage? TryGetSelmelixEventRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            return xmlElement.TryGetObjectFromElement( propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetSelmelixEventRequestMessageFromElement );
        }

        [MethodImpl( MethodImplOptions.AggressiveInlining )]
        public static IReadOnlyList<SelmelixEventRequestMessage>? GetSelmelixEventRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            // The return type is declared nullable like the Try form's, so nullable analysis makes
            // callers of this non-Try array reader handle null too.
            return xmlElement.GetObjectArrayFromElement( propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetSelmelixEventRequestMessageFromElement );
        }

        [MethodImpl( MethodImplOptions.AggressiveInlining )]
        public static IReadOnlyList<SelmelixEventRequestMessage>? TryGetSelmelixEventRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            return xmlElement.TryGetObjectArrayFromElement( propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetSelmelixEventRequestMessageFromElement );
        }
    }
}

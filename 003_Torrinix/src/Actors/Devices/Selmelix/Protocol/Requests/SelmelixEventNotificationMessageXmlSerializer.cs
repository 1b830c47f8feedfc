/*
 * Reads SelmelixEventNotificationMessage records from XML: as the given element itself, as a child
 * found by property name, or as an array under that name. The element-level overload feeds the
 * record's internal XML constructor. The property and array forms resolve the prefix and the
 * namespace manager before the call, and pass them to the shared XML helpers together with this
 * method group, which reads each matched element.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.Requests
{
    /// <summary>
    /// XML extension helpers for SelmelixEventNotificationMessage; a null prefix becomes "ns" and a
    /// null manager becomes the element's default manager.
    /// </summary>
    public static class SelmelixEventNotificationMessageXmlSerializer
    {
        [MethodImpl( MethodImplOptions.AggressiveInlining )]
        public static SelmelixEventNotificationMessage GetSelmelixEventNotificationMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            // Both values are resolved here because the internal constructor declares a
            // non-nullable prefix and a non-nullable manager.
            return new SelmelixEventNotificationMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager());
        }

        [MethodImpl( MethodImplOptions.AggressiveInlining )]
        public static SelmelixEventNotificationMessage GetSelmelixEventNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            // The prefix and manager are resolved before the helper runs, so the per-element
            // reader is always handed non-null values.
            return xmlElement.GetObjectFromElement( propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetSelmelixEventNotificationMessageFromElement );
        }

        [MethodImpl( MethodImplOptions.AggressiveInlining )]
        public static SelmelixEventNotificationMessage? TryGetSelmelixEventNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            return xmlElement.TryGetObjectFromElement( propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetSelmelixEventNotificationMessageFromElement );
        }

        [MethodImpl( MethodImplOptions.AggressiveInlining )]
        public static IReadOnlyList<SelmelixEventNotificationMessage>? GetSelmelixEventNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            // The return type is declared nullable like the Try form's, so nullable analysis makes
            // callers of this non-Try array reader handle null as well.
            return xmlElement.GetObjectArrayFromElement( propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetSelmelixEventNotificationMessageFromElement );
        }

        [MethodImpl( MethodImplOptions.AggressiveInlining )]
        public static IReadOnlyList<SelmelixEventNotificationMessage>? TryGetSelmelixEventNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            return xmlElement.TryGetObjectArrayFromElement( propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetSelmelixEventNotificationMessageFromElement );
        }
    }
}

/*
 * Reads SelmelixStartTransactionNotificationMessage records from XML: as the given element itself,
 * as a child found by property name, or as an array under that name. The element-level overload
 * constructs the record directly from the element with a resolved prefix and manager. The property
 * and array forms resolve those two values first, and then pass them, together with this method
 * group as the reader for each matched element, to the shared GetObject and TryGetObject XML
 * helpers.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.Requests
{
    /// <summary>
    /// Extension helpers that read a SelmelixStartTransactionNotificationMessage from XML; each falls
    /// back to the "ns" prefix and the element's default namespace manager when none is given.
    /// </summary>
    public static class SelmelixStartTransactionNotificationMessageXmlSerializer
    {
        [MethodImpl( MethodImplOptions.AggressiveInlining )]
        public static SelmelixStartTransactionNotificationMessage GetSelmelixStartTransactionNotificationMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            // The prefix and manager are resolved here because the constructor is called with a
            // non-null prefix and a non-null manager in every case.
            return new SelmelixStartTransactionNotificationMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager());
        }

        [MethodImpl( MethodImplOptions.AggressiveInlining )]
        public static SelmelixStartTransactionNotificationMessage GetSelmelixStartTransactionNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            // Resolving the fallbacks before the call means the per-element reader never receives
            // a null prefix or manager from this path.
            return xmlElement.GetObjectFromElement( propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetSelmelixStartTransactionNotificationMessageFromElement );
        }

        [MethodImpl( MethodImplOptions.AggressiveInlining )]
        public static SelmelixStartTransactionNotificationMessage? TryGetSelmelixStartTransactionNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            return xmlElement.TryGetObjectFromElement( propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetSelmelixStartTransactionNotificationMessageFromElement );
        }

        [MethodImpl( MethodImplOptions.AggressiveInlining )]
        public static IReadOnlyList<SelmelixStartTransactionNotificationMessage>? GetSelmelixStartTransactionNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            // The return type is declared nullable like the Try form's, so nullable analysis makes
            // callers of this non-Try array reader handle null too.
            return xmlElement.GetObjectArrayFromElement( propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetSelmelixStartTransactionNotificationMessageFromElement );
        }

        [MethodImpl( MethodImplOptions.AggressiveInlining )]
        public static IReadOnlyList<SelmelixStartTransactionNotificationMessage>? TryGetSelmelixStartTransactionNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            // This is the same call as the non-Try array form apart from the Try helper, so both
            // forms parse present elements identically.
            return xmlElement.TryGetObjectArrayFromElement( propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetSelmelixStartTransactionNotificationMessageFromElement );
        }
    }
}

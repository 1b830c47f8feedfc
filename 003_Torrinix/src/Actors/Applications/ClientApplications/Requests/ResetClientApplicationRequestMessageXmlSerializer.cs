/*
 * Extension methods that rebuild ResetClientApplicationRequestMessage records from XML elements.
 * When the caller passes null, each method fills in prefix "ns" and a namespace manager from
 * DefaultNamespaceManager for "ns" and the 2030.5 URN. It then either constructs the message from
 * the element directly, or hands the single-element reader to a generic helper for a named child,
 * an optional child or an array.
 */
namespace Torrinix.Actors.Applications.ClientApplications.Requests
{
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using System.Xml;
    using System.Xml.Serialization;

    public static class ResetClientApplicationRequestMessageXmlSerializer
    {
        /// <summary>
        /// This is the single-element reader passed as a method group to the other four methods; it
        /// calls the message's XmlElement constructor.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static ResetClientApplicationRequestMessage GetResetClientApplicationRequestMessageFromElement( this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null )
        {
            return new ResetClientApplicationRequestMessage( xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager( "ns", "urn:ieee:std:2030.5:ns" ) );
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static ResetClientApplicationRequestMessage GetResetClientApplicationRequestMessageFromElement( this XmlElement xmlElement, string propertyName,  string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null )
        {
            // Resolves the named child with GetObjectFromElement, then parses it with the reader
            // above.
            return xmlElement.GetObjectFromElement( propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager( "ns", "urn:ieee:std:2030.5:ns" ),     GetResetClientApplicationRequestMessageFromElement );
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static ResetClientApplicationRequestMessage TryGetResetClientApplicationRequestMessageFromElement( this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null )
        {
            // Uses the same defaults, resolved through TryGetObjectFromElement.
            return xmlElement.TryGetObjectFromElement( propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager( "ns", "urn:ieee:std:2030.5:ns" ),     GetResetClientApplicationRequestMessageFromElement );
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<ResetClientApplicationRequestMessage> GetResetClientApplicationRequestMessageArrayFromElement( this XmlElement xmlElement, string propertyName,  string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null )
        {
            // Each array item is parsed by the single-element reader.
            return xmlElement.GetObjectArrayFromElement( propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager( "ns", "urn:ieee:std:2030.5:ns" ),     GetResetClientApplicationRequestMessageFromElement );
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<ResetClientApplicationRequestMessage> TryGetResetClientApplicationRequestMessageArrayFromElement( this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null )
        {
            // Array counterpart of the Try reader, resolved through TryGetObjectArrayFromElement.
            return xmlElement.TryGetObjectArrayFromElement( propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager( "ns", "urn:ieee:std:2030.5:ns" ),     GetResetClientApplicationRequestMessageFromElement );
        }
    }
}

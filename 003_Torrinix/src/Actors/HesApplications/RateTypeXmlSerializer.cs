/*
 * Extension methods that read RateType enum values from XML, from elements or from attributes,
 * singly or as lists, by delegating to generic string-enum helpers. Each method with a property
 * name substitutes "ns" for a null prefix but passes the namespace manager through unchanged, so
 * no default manager is built here, unlike the request serializer. The prefix and manager
 * parameters have no defaults, so callers must pass them explicitly, even as null.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.HesApplications
{
    public static class RateTypeXmlSerializer
    {
        /// <summary>
        /// Parses the given element's own content, with no property lookup, prefix or namespace
        /// manager.
        /// </summary>
        [MethodImpl( MethodImplOptions.AggressiveInlining )]
        public static RateType GetRateTypeFromElement( this XmlElement element )
         => element.GetStringEnumFromElement<RateType>();

        /// <summary>
        /// Example: GetRateTypeFromElement(e, "rateType", null, null) forwards "rateType", "ns" and
        /// a null manager to the helper.
        /// </summary>
        [MethodImpl( MethodImplOptions.AggressiveInlining )]
        public static RateType GetRateTypeFromElement( this XmlElement element, string? propertyName, string? defaultPrefix, XmlNamespaceManager? nsmgr )
         => element.GetStringEnumFromElement<RateType>( propertyName, defaultPrefix ?? "ns", nsmgr );

        [MethodImpl( MethodImplOptions.AggressiveInlining )]
        public static RateType? TryGetRateTypeFromElement( this XmlElement element, string? propertyName, string? defaultPrefix, XmlNamespaceManager? nsmgr )
         => element.TryGetStringEnumFromElement<RateType>( propertyName, defaultPrefix ?? "ns", nsmgr );

        [MethodImpl( MethodImplOptions.AggressiveInlining )]
        public static IReadOnlyList<RateType>? GetRateTypeArrayFromElement( this XmlElement element, string? propertyName, string? defaultPrefix, XmlNamespaceManager? nsmgr )
         => element.GetStringEnumArrayFromElement<RateType>( propertyName, defaultPrefix ?? "ns", nsmgr );

        [MethodImpl( MethodImplOptions.AggressiveInlining )]
        public static IReadOnlyList<RateType>? TryGetRateTypeArrayFromElement( this XmlElement element, string? propertyName, string? defaultPrefix, XmlNamespaceManager? nsmgr )
         => element.TryGetStringEnumArrayFromElement<RateType>( propertyName, defaultPrefix ?? "ns", nsmgr );

        /// <summary>
        /// The attribute methods mirror the element methods one for one but call the FromAttribute
        /// helpers, so the value is read through attribute lookup instead of element lookup; the
        /// prefix and manager handling is the same.
        /// </summary>
        [MethodImpl( MethodImplOptions.AggressiveInlining )]
        public static RateType GetRateTypeFromAttribute( this XmlElement element, string? propertyName, string? defaultPrefix, XmlNamespaceManager? nsmgr )
         => element.GetStringEnumFromAttribute<RateType>( propertyName, defaultPrefix ?? "ns", nsmgr );

        [MethodImpl( MethodImplOptions.AggressiveInlining )]
        public static RateType? TryGetRateTypeFromAttribute( this XmlElement element, string? propertyName, string? defaultPrefix, XmlNamespaceManager? nsmgr )
         => element.TryGetStringEnumFromAttribute<RateType>( propertyName, defaultPrefix ?? "ns", nsmgr );

        [MethodImpl( MethodImplOptions.AggressiveInlining )]
        public static IReadOnlyList<RateType>? GetRateTypeArrayFromAttribute( this XmlElement element, string? propertyName, string? defaultPrefix, XmlNamespaceManager? nsmgr )
         => element.GetStringEnumArrayFromAttribute<RateType>( propertyName, defaultPrefix ?? "ns", nsmgr );

        /// <summary>
        /// List items are non-nullable RateType; only the returned list may be null.
        /// </summary>
        [MethodImpl( MethodImplOptions.AggressiveInlining )]
        public static IReadOnlyList<RateType>? TryGetRateTypeArrayFromAttribute( this XmlElement element, string? propertyName, string? defaultPrefix, XmlNamespaceManager? nsmgr )
         => element.TryGetStringEnumArrayFromAttribute<RateType>( propertyName, defaultPrefix ?? "ns", nsmgr );
    }
}

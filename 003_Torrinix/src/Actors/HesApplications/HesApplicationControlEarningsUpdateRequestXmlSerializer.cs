/*
 * Extension methods that read HesApplicationControlEarningsUpdateRequest objects, singly or as
 * lists, from an XmlElement. Each method uses "ns" as the prefix when none is given and, when no
 * XmlNamespaceManager is supplied, builds one with DefaultNamespaceManager for that same prefix,
 * so the prefix and the manager agree. The single-element overload constructs the request
 * directly. The property-name overloads pass that overload as a method group to the shared Get and
 * TryGet helpers, which use it as the factory for each located element.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.HesApplications
{
    public static class HesApplicationControlEarningsUpdateRequestXmlSerializer
    {
        /// <summary>
        /// The prefix fallback is evaluated twice, and both uses yield the same value: with
        /// defaultPrefix null, "ns" goes to the constructor and to DefaultNamespaceManager, and a
        /// given prefix such as "x" goes to both unchanged.
        /// </summary>
        [MethodImpl( MethodImplOptions.AggressiveInlining )]
        public static HesApplicationControlEarningsUpdateRequest? GetHesApplicationControlEarningsUpdateRequestFromElement( this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null )
         => ( new( xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager( defaultPrefix ?? "ns" ) ) );

        /// <summary>
        /// A supplied nsmgr is used as is, and no default manager is built, even if it was created
        /// for a different prefix than the one passed here.
        /// </summary>
        [MethodImpl( MethodImplOptions.AggressiveInlining )]
        public static HesApplicationControlEarningsUpdateRequest? GetHesApplicationControlEarningsUpdateRequestFromElement( this XmlElement xmlElement, string? propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null )
         => xmlElement.GetObjectFromElement( propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager( defaultPrefix ?? "ns" ), GetHesApplicationControlEarningsUpdateRequestFromElement );

        [MethodImpl( MethodImplOptions.AggressiveInlining )]
        public static HesApplicationControlEarningsUpdateRequest? TryGetHesApplicationControlEarningsUpdateRequestFromElement( this XmlElement xmlElement, string? propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null )
         => xmlElement.TryGetObjectFromElement( propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager( defaultPrefix ?? "ns" ), GetHesApplicationControlEarningsUpdateRequestFromElement );

        /// <summary>
        /// Return items are nullable, matching the nullable result of the per-element factory
        /// passed in.
        /// </summary>
        [MethodImpl( MethodImplOptions.AggressiveInlining )]
        public static IReadOnlyList< HesApplicationControlEarningsUpdateRequest?>? GetHesApplicationControlEarningsUpdateRequestArrayFromElement( this XmlElement xmlElement, string? propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null )
         => xmlElement.GetObjectArrayFromElement( propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager( defaultPrefix ?? "ns" ), GetHesApplicationControlEarningsUpdateRequestFromElement );

        [MethodImpl( MethodImplOptions.AggressiveInlining )]
        public static IReadOnlyList< HesApplicationControlEarningsUpdateRequest?>? TryGetHesApplicationControlEarningsUpdateRequestArrayFromElement( this XmlElement xmlElement, string? propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null )
         => xmlElement.TryGetObjectArrayFromElement( propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager( defaultPrefix ?? "ns" ), GetHesApplicationControlEarningsUpdateRequestFromElement );
    }
}

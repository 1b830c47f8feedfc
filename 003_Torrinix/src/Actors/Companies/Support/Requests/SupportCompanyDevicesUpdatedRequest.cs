/*
 * Holds the outcome of a device update run: how many devices were updated, how many were not, and
 * how long processing took in milliseconds. The record can be built directly or read from a JSON
 * object or an XML element, and the readers and writers for both formats use the same three
 * lower-camel-case names. XML output goes through ToXmlAsync, which opens the element, calls the
 * attribute writer (it writes nothing) and then the element writer. The two static extension
 * classes wrap the internal readers for a single object, a named property and arrays.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;

using Torrinix;
using Torrinix.Actors;
using Torrinix.Text.Json;
using Torrinix.Actors.Companies.Support.Requests;

namespace Torrinix.Actors.Companies.Support.Requests
{
    #region Classes

    [XmlType( Namespace = "urn:ieee:std:2030.5:ns", TypeName = "SupportCompanyDevicesUpdatedRequest" )]
    public sealed record SupportCompanyDevicesUpdatedRequest
        : ISupportCompanyDevicesUpdatedRequest
    {
        #region Constructors and Destructors

        /// <summary>
        /// Values are stored as given, with no check tying the two counts together or limiting
        /// their range; as a record, two instances with the same three values compare equal.
        /// </summary>
        public SupportCompanyDevicesUpdatedRequest( int numberOfDevicesNotUpdated, int numberOfDevicesUpdated, long requestProcessedInMilliseconds )
        {
            NumberOfDevicesNotUpdated = numberOfDevicesNotUpdated;
            NumberOfDevicesUpdated = numberOfDevicesUpdated;
            RequestProcessedInMilliseconds = requestProcessedInMilliseconds;
        }

        /// <summary>
        /// Internal constructor from JSON
        /// </summary>
        internal SupportCompanyDevicesUpdatedRequest( JsonElement json )
        {
            // Each value is read through the Torrinix extension that takes a property name,
            // because JsonElement.GetInt32 itself takes none; a missing or non-numeric property is
            // handled by those helpers.
            NumberOfDevicesNotUpdated = json.GetInt32( "numberOfDevicesNotUpdated" );
            NumberOfDevicesUpdated = json.GetInt32( "numberOfDevicesUpdated" );
            RequestProcessedInMilliseconds = json.GetInt64( "requestProcessedInMilliseconds" );
        }

        /// <summary>
        /// Internal constructor from Xml
        /// </summary>
        internal SupportCompanyDevicesUpdatedRequest( XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr )
        {
            // Child elements are looked up by name with the prefix and manager the caller
            // resolved, which by default are "ns" and a manager for the 2030.5 namespace.
            NumberOfDevicesNotUpdated = xmlElement.GetInt32FromElement( "numberOfDevicesNotUpdated", defaultPrefix, nsmgr );
            NumberOfDevicesUpdated = xmlElement.GetInt32FromElement( "numberOfDevicesUpdated", defaultPrefix, nsmgr );
            RequestProcessedInMilliseconds = xmlElement.GetInt64FromElement( "requestProcessedInMilliseconds", defaultPrefix, nsmgr );
        }

        #endregion

        #region Functions

        /// <summary>
        /// Writes only the three properties and not the braces, so the caller must already have
        /// called WriteStartObject; counts 2 and 18 with 350 ms give
        /// "numberOfDevicesNotUpdated":2,"numberOfDevicesUpdated":18,"requestProcessedInMilliseconds":350
        /// inside that object.
        /// </summary>
        public void ToJson( Utf8JsonWriter writer )
        {
            writer.WriteInt32( "numberOfDevicesNotUpdated", NumberOfDevicesNotUpdated );
            writer.WriteInt32( "numberOfDevicesUpdated", NumberOfDevicesUpdated );
            writer.WriteInt64( "requestProcessedInMilliseconds", RequestProcessedInMilliseconds );
        }

        /// <summary>
        /// The order is fixed: open the element, then attributes, then children, then close, since
        /// attributes cannot follow child content.
        /// </summary>
        public async ValueTask ToXmlAsync( XmlWriter writer )
        {
            // A null prefix with the namespace URI lets the writer reuse a prefix already in scope
            // for that namespace, or declare one.
            await writer.WriteStartElementAsync( null, "SupportCompanyDevicesUpdatedRequest", "urn:ieee:std:2030.5:ns" ).ConfigureAwait( false );

            // Awaited even though it does nothing today, so attributes added later still land
            // before the children.
            await WriteXmlAttributesAsync( writer ).ConfigureAwait( false );
            await WriteXmlElementsAsync( writer ).ConfigureAwait( false );

            await writer.WriteEndElementAsync().ConfigureAwait( false );
        }

        #endregion


        /// <summary>
        /// The type has no attributes; returning a completed ValueTask keeps the signature
        /// ToXmlAsync awaits without building an async state machine.
        /// </summary>
        public ValueTask WriteXmlAttributesAsync( XmlWriter writer ) =>
            ValueTask.CompletedTask;

        /// <summary>
        /// Children come out in the order written here: the not-updated count, the updated count,
        /// then the duration.
        /// </summary>
        public async ValueTask WriteXmlElementsAsync( XmlWriter writer )
        {
            // Every child gets null for both of those arguments, unlike the enclosing element,
            // which names the 2030.5 namespace explicitly.
            await writer.WriteInt32ToElementAsync( "numberOfDevicesNotUpdated", null,
                null, NumberOfDevicesNotUpdated ).ConfigureAwait( false );
            await writer.WriteInt32ToElementAsync( "numberOfDevicesUpdated", null,
                null, NumberOfDevicesUpdated ).ConfigureAwait( false );
            // Uses the Int64 writer so the full long range of the duration reaches the output.
            await writer.WriteInt64ToElementAsync( "requestProcessedInMilliseconds", null,
                null, RequestProcessedInMilliseconds ).ConfigureAwait( false );
        }

        /// <summary>
        /// These names match the strings in the hand-written readers and writers above, so renaming
        /// one means changing all of them.
        /// </summary>
        [JsonPropertyName( "numberOfDevicesNotUpdated" )]
        [XmlElement( "numberOfDevicesNotUpdated" )]
        public int NumberOfDevicesNotUpdated { get; init; }

        [JsonPropertyName( "numberOfDevicesUpdated" )]
        [XmlElement( "numberOfDevicesUpdated" )]
        public int NumberOfDevicesUpdated { get; init; }

        /// <summary>
        /// A long holds durations past the int limit of 2,147,483,647 ms, which is about 24.8 days.
        /// </summary>
        [JsonPropertyName( "requestProcessedInMilliseconds" )]
        [XmlElement( "requestProcessedInMilliseconds" )]
        public long RequestProcessedInMilliseconds { get; init; }
    }
    #endregion


    // Static serialization functions associated with JsonValue
    public static class SupportCompanyDevicesUpdatedRequestJsonSerializer
    {
        // public extensions

        [MethodImpl( MethodImplOptions.AggressiveInlining )]
        public static SupportCompanyDevicesUpdatedRequest GetSupportCompanyDevicesUpdatedRequest( this JsonElement element )
        { return new SupportCompanyDevicesUpdatedRequest( element ); }

        /// <summary>
        /// Hands the lookup of propertyName to GetObject and reuses the single-argument overload as
        /// the converter for the nested object.
        /// </summary>
        [MethodImpl( MethodImplOptions.AggressiveInlining )]
        public static SupportCompanyDevicesUpdatedRequest GetSupportCompanyDevicesUpdatedRequest(
            this JsonElement element, string propertyName )
        {
            return element.GetObject<SupportCompanyDevicesUpdatedRequest>( propertyName,
                GetSupportCompanyDevicesUpdatedRequest );
        }

        /// <summary>
        /// Same as the overload above but through TryGetObject, which decides what a missing
        /// property yields.
        /// </summary>
        [MethodImpl( MethodImplOptions.AggressiveInlining )]
        public static SupportCompanyDevicesUpdatedRequest TryGetSupportCompanyDevicesUpdatedRequest(
            this JsonElement element, string propertyName )
        {
            return element.TryGetObject<SupportCompanyDevicesUpdatedRequest>( propertyName,
                GetSupportCompanyDevicesUpdatedRequest );
        }

        [MethodImpl( MethodImplOptions.AggressiveInlining )]
        public static IReadOnlyList<SupportCompanyDevicesUpdatedRequest> GetSupportCompanyDevicesUpdatedRequestArray(
            this JsonElement element )
        {
            // Treats element itself as the array and supplies the single-object reader as the
            // per-item converter.
            return element.GetObjectArray<SupportCompanyDevicesUpdatedRequest>(
                GetSupportCompanyDevicesUpdatedRequest );
        }

        [MethodImpl( MethodImplOptions.AggressiveInlining )]
        public static IReadOnlyList<SupportCompanyDevicesUpdatedRequest> GetSupportCompanyDevicesUpdatedRequestArray(
            this JsonElement element, string propertyName )
        {
            return element.GetObjectArray<SupportCompanyDevicesUpdatedRequest>( propertyName,
                GetSupportCompanyDevicesUpdatedRequest );
        }

        [MethodImpl( MethodImplOptions.AggressiveInlining )]
        public static IReadOnlyList<SupportCompanyDevicesUpdatedRequest> TryGetSupportCompanyDevicesUpdatedRequestArray(
            this JsonElement element, string propertyName )
        {
            return element.TryGetObjectArray<SupportCompanyDevicesUpdatedRequest>( propertyName,
                GetSupportCompanyDevicesUpdatedRequest );
        }
    }

    // Static serialization functions associated with XmlElement
    public static class SupportCompanyDevicesUpdatedRequestXmlSerializer
    {
        // public extensions

        [MethodImpl( MethodImplOptions.AggressiveInlining )]
        public static SupportCompanyDevicesUpdatedRequest GetSupportCompanyDevicesUpdatedRequestFromElement(
            this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null )
        {
            // The fallbacks apply only when an argument is null; "ns" is also the prefix the
            // default manager is created with, so lookups with the default prefix resolve against
            // the 2030.5 namespace.
            return new SupportCompanyDevicesUpdatedRequest( xmlElement, defaultPrefix ?? "ns",
                nsmgr ?? xmlElement.DefaultNamespaceManager( "ns", "urn:ieee:std:2030.5:ns" ) );
        }

        [MethodImpl( MethodImplOptions.AggressiveInlining )]
        public static SupportCompanyDevicesUpdatedRequest GetSupportCompanyDevicesUpdatedRequestFromElement(
            this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null )
        {
            // Defaults are resolved before GetObjectFromElement runs, and the reader without a
            // property name is passed as its converter.
            return xmlElement.GetObjectFromElement( propertyName, defaultPrefix ?? "ns",
                nsmgr ?? xmlElement.DefaultNamespaceManager( "ns", "urn:ieee:std:2030.5:ns" ),
                GetSupportCompanyDevicesUpdatedRequestFromElement );
        }

        [MethodImpl( MethodImplOptions.AggressiveInlining )]
        public static SupportCompanyDevicesUpdatedRequest TryGetSupportCompanyDevicesUpdatedRequestFromElement(
            this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null )
        {
            return xmlElement.TryGetObjectFromElement( propertyName, defaultPrefix ?? "ns",
                nsmgr ?? xmlElement.DefaultNamespaceManager( "ns", "urn:ieee:std:2030.5:ns" ),
                GetSupportCompanyDevicesUpdatedRequestFromElement );
        }

        [MethodImpl( MethodImplOptions.AggressiveInlining )]
        public static IReadOnlyList<SupportCompanyDevicesUpdatedRequest> GetSupportCompanyDevicesUpdatedRequestArrayFromElement(
            this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null )
        {
            // The same defaults are applied once for the whole array, then
            // GetObjectArrayFromElement uses the single-object reader for the items.
            return xmlElement.GetObjectArrayFromElement( propertyName, defaultPrefix ?? "ns",
                nsmgr ?? xmlElement.DefaultNamespaceManager( "ns", "urn:ieee:std:2030.5:ns" ),
                GetSupportCompanyDevicesUpdatedRequestFromElement );
        }

        [MethodImpl( MethodImplOptions.AggressiveInlining )]
        public static IReadOnlyList<SupportCompanyDevicesUpdatedRequest> TryGetSupportCompanyDevicesUpdatedRequestArrayFromElement(
            this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null )
        {
            // Array form of the Try reader, with the same prefix and manager fallbacks.
            return xmlElement.TryGetObjectArrayFromElement( propertyName, defaultPrefix ?? "ns",
                nsmgr ?? xmlElement.DefaultNamespaceManager( "ns", "urn:ieee:std:2030.5:ns" ),
                GetSupportCompanyDevicesUpdatedRequestFromElement );
        }
    }
}

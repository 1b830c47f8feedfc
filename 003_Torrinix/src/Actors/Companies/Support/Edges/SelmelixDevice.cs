/*
 * Models a graph edge of kind SelmelixDevice that adds no state of its own to the inherited
 * EdgeOut, apart from a fixed Relationship string, together with extension classes that build it
 * from JSON or XML. Every reader here ends in one of the two internal constructors, which hand the
 * input straight to the base, so the base decides which fields are read. On output, ToJson only
 * forwards to the base. ToXmlAsync opens its own element in the 2030.5 namespace and lets the
 * inherited attribute and element writers fill it. The XML readers fall back to the prefix "ns"
 * and a manager built by DefaultNamespaceManager when the caller passes none.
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
using Torrinix.Actors.Companies.Support.Edges;

namespace Torrinix.Actors.Companies.Support.Edges
{
    #region Classes

    [XmlType( Namespace = "urn:ieee:std:2030.5:ns", TypeName = "SelmelixDevice" )]
    public sealed record SelmelixDevice
        : Torrinix.Graph.Edges.EdgeOut,
                ISelmelixDevice

    {
        #region Constructors and Destructors

        /// <summary>
        /// The identifiers and the partition key go to EdgeOut unchanged; this record declares no
        /// fields, so equality and serialized content come from the base.
        /// </summary>
        public SelmelixDevice( Guid id, string relatedPartitionKey, Guid sinkId, Guid vertexId )
            : base( id, relatedPartitionKey, sinkId, vertexId )
        {
        }

        /// <summary>
        /// Internal constructor from JSON
        /// </summary>
        internal SelmelixDevice( JsonElement json )
               : base( json )
        {
        }

        /// <summary>
        /// Internal constructor from Xml
        /// </summary>
        internal SelmelixDevice( XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr )
            : base( xmlElement, defaultPrefix, nsmgr )
        {
        }

        #endregion

        #region Functions

        /// <summary>
        /// Emits exactly what the base emits, so the JSON shape of this edge is decided entirely in
        /// EdgeOut.
        /// </summary>
        override public void ToJson( Utf8JsonWriter writer )
        {
            base.ToJson( writer );
        }

        /// <summary>
        /// Overridden so the enclosing element is named SelmelixDevice in the 2030.5 namespace;
        /// attributes and child elements come from the inherited writers.
        /// </summary>
        override public async ValueTask ToXmlAsync( XmlWriter writer )
        {
            // With a null prefix and an explicit namespace URI, the XmlWriter chooses or declares
            // the namespace itself, so callers need not register a prefix first.
            await writer.WriteStartElementAsync( null, "SelmelixDevice", "urn:ieee:std:2030.5:ns" ).ConfigureAwait( false );

            // Attributes have to be written before any child content, because an XmlWriter cannot
            // add attributes to an element once content has started.
            await WriteXmlAttributesAsync( writer ).ConfigureAwait( false );
            await WriteXmlElementsAsync( writer ).ConfigureAwait( false );

            // Pairs with the start element above; leaving it out would leave the element open for
            // whatever the caller writes next.
            await writer.WriteEndElementAsync().ConfigureAwait( false );
        }

        #endregion


        /// <summary>
        /// The value is a constant path and is the same for every instance, so it marks the kind of
        /// edge rather than a particular edge.
        /// </summary>
        [JsonPropertyName( "r" )]
        [XmlElement( "r" )]
        override public string Relationship =>
                        "Actors/Companies/Support/SelmelixDevice";
    }
    #endregion


    // Static serialization functions associated with JsonValue
    public static class SelmelixDeviceJsonSerializer
    {
        // public extensions

        [MethodImpl( MethodImplOptions.AggressiveInlining )]
        public static SelmelixDevice GetSelmelixDevice( this JsonElement element )
        { return new SelmelixDevice( element ); }

        /// <summary>
        /// Hands the lookup of propertyName to GetObject and passes the single-argument
        /// GetSelmelixDevice as the converter for the nested value.
        /// </summary>
        [MethodImpl( MethodImplOptions.AggressiveInlining )]
        public static SelmelixDevice GetSelmelixDevice( this JsonElement element, string propertyName )
        {
            return element.GetObject<SelmelixDevice>( propertyName, GetSelmelixDevice );
        }

        /// <summary>
        /// Same as the overload above but through TryGetObject; what comes back for a missing
        /// property is decided there.
        /// </summary>
        [MethodImpl( MethodImplOptions.AggressiveInlining )]
        public static SelmelixDevice TryGetSelmelixDevice( this JsonElement element, string propertyName )
        {
            return element.TryGetObject<SelmelixDevice>( propertyName, GetSelmelixDevice );
        }

        /// <summary>
        /// Treats element itself as the array and supplies GetSelmelixDevice as the per-item
        /// converter.
        /// </summary>
        [MethodImpl( MethodImplOptions.AggressiveInlining )]
        public static IReadOnlyList<SelmelixDevice> GetSelmelixDeviceArray( this JsonElement element )
        {
            return element.GetObjectArray<SelmelixDevice>( GetSelmelixDevice );
        }

        [MethodImpl( MethodImplOptions.AggressiveInlining )]
        public static IReadOnlyList<SelmelixDevice> GetSelmelixDeviceArray( this JsonElement element, string propertyName )
        {
            return element.GetObjectArray<SelmelixDevice>( propertyName, GetSelmelixDevice );
        }

        [MethodImpl( MethodImplOptions.AggressiveInlining )]
        public static IReadOnlyList<SelmelixDevice> TryGetSelmelixDeviceArray( this JsonElement element, string propertyName )
        {
            return element.TryGetObjectArray<SelmelixDevice>( propertyName, GetSelmelixDevice );
        }
    }

    // Static serialization functions associated with XmlElement
    public static class SelmelixDeviceXmlSerializer
    {
        // public extensions

        [MethodImpl( MethodImplOptions.AggressiveInlining )]
        public static SelmelixDevice GetSelmelixDeviceFromElement(
            this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null )
        {
            // The ?? fallbacks run only for null arguments, so a supplied manager is used as is
            // and no default is built; the fallback prefix "ns" is the same one the default
            // manager is created with.
            return new SelmelixDevice( xmlElement, defaultPrefix ?? "ns",
                nsmgr ?? xmlElement.DefaultNamespaceManager( "ns", "urn:ieee:std:2030.5:ns" ) );
        }

        [MethodImpl( MethodImplOptions.AggressiveInlining )]
        public static SelmelixDevice GetSelmelixDeviceFromElement(
            this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null )
        {
            // Defaults are resolved here, before GetObjectFromElement runs, and
            // GetSelmelixDeviceFromElement is passed as its converter, so the nested element is
            // read with the same prefix and manager.
            return xmlElement.GetObjectFromElement( propertyName, defaultPrefix ?? "ns",
                nsmgr ?? xmlElement.DefaultNamespaceManager( "ns", "urn:ieee:std:2030.5:ns" ), GetSelmelixDeviceFromElement );
        }

        [MethodImpl( MethodImplOptions.AggressiveInlining )]
        public static SelmelixDevice TryGetSelmelixDeviceFromElement(
            this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null )
        {
            // Mirrors the previous method but goes through TryGetObjectFromElement.
            return xmlElement.TryGetObjectFromElement( propertyName, defaultPrefix ?? "ns",
                nsmgr ?? xmlElement.DefaultNamespaceManager( "ns", "urn:ieee:std:2030.5:ns" ), GetSelmelixDeviceFromElement );
        }

        [MethodImpl( MethodImplOptions.AggressiveInlining )]
        public static IReadOnlyList<SelmelixDevice> GetSelmelixDeviceArrayFromElement(
            this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null )
        {
            // Same defaults as the single-object readers, applied once for the whole array.
            return xmlElement.GetObjectArrayFromElement( propertyName, defaultPrefix ?? "ns",
                nsmgr ?? xmlElement.DefaultNamespaceManager( "ns", "urn:ieee:std:2030.5:ns" ), GetSelmelixDeviceFromElement );
        }

        [MethodImpl( MethodImplOptions.AggressiveInlining )]
        public static IReadOnlyList<SelmelixDevice> TryGetSelmelixDeviceArrayFromElement(
            this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null )
        {
            // Array form of the Try reader, using the same prefix and manager fallbacks.
            return xmlElement.TryGetObjectArrayFromElement( propertyName, defaultPrefix ?? "ns",
                nsmgr ?? xmlElement.DefaultNamespaceManager( "ns", "urn:ieee:std:2030.5:ns" ), GetSelmelixDeviceFromElement );
        }
    }
}

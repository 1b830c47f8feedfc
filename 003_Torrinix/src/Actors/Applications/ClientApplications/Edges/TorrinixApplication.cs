/*
 * Defines an edge record that links a client application into the graph, along with extension
 * methods that rebuild it from JSON elements or from XML elements in the 2030.5 namespace. The
 * record carries no data of its own. Construction, JSON output, member printing, hashing and
 * equality all go to EdgeIn. What it adds is its own type identity, a fixed Relationship path and
 * an XML root element named after the type. Every reader sends a single item through the internal
 * JsonElement or XmlElement constructor, and the property, optional and array forms reuse those
 * single-item readers.
 */
namespace Torrinix.Actors.Applications.ClientApplications.Edges
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using System.Text;
    using System.Text.Json;
    using System.Text.Json.Serialization;
    using System.Xml;
    using System.Xml.Serialization;

    using System.Threading.Tasks;
    using Torrinix.Graph;
    using Torrinix.Graph.Edges;
    using Torrinix.Text.Json;

    [XmlType("TorrinixApplication", Namespace = "urn:ieee:std:2030.5:ns")]
    public sealed record TorrinixApplication : EdgeIn, ITorrinixApplication
    {
        /// <summary>
        /// Returning this exact type gives the record its own identity for any equality check that
        /// consults EqualityContract, separate from other EdgeIn records.
        /// </summary>
        protected override Type EqualityContract => typeof(TorrinixApplication) ;
        /// <summary>
        /// All four values go straight to EdgeIn; nothing is checked or stored here.
        /// </summary>
        public TorrinixApplication(Guid id, string relatedPartitionKey, Guid sinkId, Guid vertexId) : base(id, relatedPartitionKey, sinkId, vertexId)
        {
        }
        /// <summary>
        /// Reached through TorrinixApplicationJsonSerializer; the fields are read by the EdgeIn
        /// JSON constructor.
        /// </summary>
        internal TorrinixApplication( JsonElement json ) : base(json)
        {
        }

        /// <summary>
        /// Reached through TorrinixApplicationXmlSerializer, which fills in "ns" and a namespace
        /// manager when the caller passes none.
        /// </summary>
        internal TorrinixApplication( XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr  ) : base(xmlElement, defaultPrefix, nsmgr)
        {
        }

        public override void ToJson( Utf8JsonWriter writer )
        {
            // The JSON shape is exactly what EdgeIn writes, because this record has no extra
            // fields to add.
            base.ToJson( writer );
        }
        public override async ValueTask ToXmlAsync( XmlWriter writer )
        {
            // A null prefix leaves the prefix choice to the writer's current namespace scope for
            // the 2030.5 namespace.
            await writer.WriteStartElementAsync( null, nameof(TorrinixApplication), "urn:ieee:std:2030.5:ns" ).ConfigureAwait( continueOnCapturedContext: false );
            // Attributes must be written before the child elements, since an XmlWriter accepts
            // attributes only directly after the start tag.
            await this.WriteXmlAttributesAsync( writer ).ConfigureAwait( continueOnCapturedContext: false );
            await this.WriteXmlElementsAsync( writer ).ConfigureAwait( continueOnCapturedContext: false );
            // Closes the element opened above, so the base attribute and element writers sit
            // inside the TorrinixApplication element.
            await writer.WriteEndElementAsync().ConfigureAwait( continueOnCapturedContext: false );
        }

        /// <summary>
        /// This constant path names the kind of edge and is serialized under the short name "r" in
        /// both JSON and XML.
        /// </summary>
        [JsonPropertyName("r")]
        [XmlElement("r")]
        public override string Relationship => "Actors/Applications/ClientApplications/TorrinixApplication";

        public override string ToString()
        {
            // Builds the record-style text by hand; when no members are printed the result is
            // "TorrinixApplication { }".
            var builder = new StringBuilder();
            builder.Append( nameof(TorrinixApplication) );
            builder.Append( " { " );
            // A trailing space is added only when members were printed, keeping the record-style
            // "TorrinixApplication { ... }" layout.
            if (this.PrintMembers( builder )) builder.Append( ' ' );
            builder.Append( '}' );
            return builder.ToString();
        }
        /// <summary>
        /// Prints only the EdgeIn members, because this record declares none.
        /// </summary>
        protected override bool PrintMembers( StringBuilder builder ) => base.PrintMembers( builder );

        /// <summary>
        /// Hashing uses the same base as Equals below, where both defer to EdgeIn.
        /// </summary>
        public override int GetHashCode() => base.GetHashCode();
        public bool Equals( TorrinixApplication? other )
        {
            // The reference check returns true without calling the base, and the cast selects the
            // EdgeIn overload of Equals instead of recursing into this method.
            return ( (object)this == other ) || base.Equals( (EdgeIn?)other );
        }

        /// <summary>
        /// A with-expression on this sealed record clones through this copy constructor, which
        /// copies via the EdgeIn copy constructor.
        /// </summary>
        private TorrinixApplication( TorrinixApplication original ) : base(original)
        {
        }
    }

    /// <summary>
    /// JSON extension readers for TorrinixApplication. Each one delegates item parsing to the
    /// internal JsonElement constructor.
    /// </summary>
    public static class TorrinixApplicationJsonSerializer
    {
        /// <summary>
        /// This single-item reader is passed as a method group to the property, optional and array
        /// helpers below.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static TorrinixApplication GetTorrinixApplication( this JsonElement element )
        {
            return new TorrinixApplication( element );
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static TorrinixApplication GetTorrinixApplication( this JsonElement element, string propertyName )
        {
            // Finds the named property with GetObject and parses it with the single-item reader
            // above.
            return element.GetObject( propertyName, GetTorrinixApplication );
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static TorrinixApplication? TryGetTorrinixApplication( this JsonElement element, string propertyName )
        {
            // The nullable return type lets this reader yield no result; how an absent property is
            // detected is decided inside TryGetObject.
            return element.TryGetObject( propertyName, GetTorrinixApplication );
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<TorrinixApplication> GetTorrinixApplicationArray( this JsonElement element )
        {
            // Treats the element itself as the array and parses each entry with
            // GetTorrinixApplication.
            return element.GetObjectArray( GetTorrinixApplication );
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<TorrinixApplication> GetTorrinixApplicationArray( this JsonElement element, string propertyName )
        {
            // Same as the overload above, but the array is read from the named property.
            return element.GetObjectArray( propertyName, GetTorrinixApplication );
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<TorrinixApplication>? TryGetTorrinixApplicationArray( this JsonElement element, string propertyName )
        {
            // Nullable like TryGetTorrinixApplication, with each entry parsed by the same
            // single-item reader.
            return element.TryGetObjectArray( propertyName, GetTorrinixApplication );
        }
    }

    public static class TorrinixApplicationXmlSerializer
    {
        /// <summary>
        /// The defaults apply only to null arguments. With neither argument given, the prefix is
        /// "ns" and the manager comes from DefaultNamespaceManager for "ns" and the 2030.5 URN.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static TorrinixApplication GetTorrinixApplicationFromElement( this XmlElement xmlElement , string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null )
        {
            return new TorrinixApplication( xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager( "ns", "urn:ieee:std:2030.5:ns" ) );
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static TorrinixApplication GetTorrinixApplicationFromElement( this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null  )
        {
            // Resolves the named child with GetObjectFromElement under the same defaults, then
            // parses it with the overload above.
            return xmlElement.GetObjectFromElement( propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager( "ns", "urn:ieee:std:2030.5:ns" ), GetTorrinixApplicationFromElement );
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static TorrinixApplication TryGetTorrinixApplicationFromElement( this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null  )
        {
            // Uses the same defaults, but resolves the child through TryGetObjectFromElement.
            return xmlElement.TryGetObjectFromElement( propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager( "ns", "urn:ieee:std:2030.5:ns" ),     GetTorrinixApplicationFromElement );
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<TorrinixApplication> GetTorrinixApplicationArrayFromElement( this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null  )
        {
            // Each array item is parsed by the single-element reader, with the defaulted prefix
            // and manager passed along.
            return xmlElement.GetObjectArrayFromElement( propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager( "ns", "urn:ieee:std:2030.5:ns" ),     GetTorrinixApplicationFromElement );
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<TorrinixApplication> TryGetTorrinixApplicationArrayFromElement( this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null  )
        {
            // Array counterpart of the Try reader, resolved through TryGetObjectArrayFromElement.
            return xmlElement.TryGetObjectArrayFromElement( propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager( "ns", "urn:ieee:std:2030.5:ns" ),     GetTorrinixApplicationFromElement );
        }
    }
}

/*
 * Defines a notification record built from a reset-client-application request, its response and a
 * target actor id, along with JSON and XML readers that rebuild it. All three values go to
 * NotificationMessage. The record itself contributes a type identity, a fixed RequestType path and
 * an XML root element named after the type. Hashing, equality and member printing defer to the
 * base. The readers send every single item through the internal JsonElement or XmlElement
 * constructor, and the property, optional and array forms reuse those single-item readers as
 * delegates.
 */
namespace Torrinix.Actors.Applications.ClientApplications.Requests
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
    using Torrinix.Messaging;
    using Torrinix.Text.Json;

    [XmlType("ResetClientApplicationNotificationMessage", Namespace = "urn:ieee:std:2030.5:ns")]
    public sealed record ResetClientApplicationNotificationMessage : NotificationMessage
    {
        /// <summary>
        /// Returning this exact type separates this notification from other NotificationMessage
        /// records in equality checks that consult EqualityContract.
        /// </summary>
        protected override Type EqualityContract => typeof(ResetClientApplicationNotificationMessage);

        /// <summary>
        /// Only this constructor types the request as IResetClientApplicationRequestMessage; the
        /// JSON and XML constructors hand their element to NotificationMessage with no such check
        /// here.
        /// </summary>
        public ResetClientApplicationNotificationMessage( IResetClientApplicationRequestMessage request, IResponseMessage response, Guid targetActorId) : base( request, response, targetActorId )
        {
        }
        /// <summary>
        /// Reached through ResetClientApplicationNotificationMessageJsonSerializer; the fields are
        /// read by the NotificationMessage JSON constructor.
        /// </summary>
        internal ResetClientApplicationNotificationMessage( JsonElement json ) : base(json )
        {
        }

        /// <summary>
        /// By the time the XML serializer calls this, it has already defaulted the prefix to "ns"
        /// and built a namespace manager.
        /// </summary>
        internal ResetClientApplicationNotificationMessage( XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr ) : base(xmlElement, defaultPrefix, nsmgr )
        {
        }

        public override void ToJson( Utf8JsonWriter writer )
        {
            // Writes only what NotificationMessage writes, because this record has no fields of
            // its own.
            base.ToJson( writer );
        }

        public override async ValueTask ToXmlAsync( XmlWriter writer )
        {
            // The root element is named after the type and placed in the 2030.5 namespace, with
            // the prefix left to the writer.
            await writer.WriteStartElementAsync( null, nameof(ResetClientApplicationNotificationMessage), "urn:ieee:std:2030.5:ns" ).ConfigureAwait( continueOnCapturedContext: false );
            // Attributes go first because an XmlWriter accepts them only directly after the start
            // tag; writing an element before them would make later attribute writes fail.
            await WriteXmlAttributesAsync( writer ) .ConfigureAwait( continueOnCapturedContext: false );
            await WriteXmlElementsAsync( writer )   .ConfigureAwait( continueOnCapturedContext: false );
            // Closes the root, so the base attribute and element writers sit inside it.
            await writer.WriteEndElementAsync()     .ConfigureAwait( continueOnCapturedContext: false );
        }

        /// <summary>
        /// This fixed request path ties the notification to the reset request kind and is
        /// serialized under "_rt" in both JSON and XML.
        /// </summary>
        [JsonPropertyName("_rt")]
        [XmlElement("_rt")] 
        public override string RequestType => "Actors/Applications/ClientApplications/Requests/ResetClientApplication";

        public override string ToString()
        {
            // Matches the record ToString layout; with no members printed the text is
            // "ResetClientApplicationNotificationMessage { }", and the trailing space appears only
            // when PrintMembers returns true.
            var builder = new StringBuilder();

            builder.Append( nameof(ResetClientApplicationNotificationMessage) );
            builder.Append( " { " );

            if (this.PrintMembers(builder)) builder.Append( ' ' );

            builder.Append( '}' );

            return builder.ToString();
        }
        /// <summary>
        /// Prints only NotificationMessage members.
        /// </summary>
        protected override bool PrintMembers( StringBuilder builder ) => base.PrintMembers( builder );

        /// <summary>
        /// Kept on the same basis as Equals below, which also defers to NotificationMessage.
        /// </summary>
        public override int GetHashCode() => base.GetHashCode();
        public bool Equals( ResetClientApplicationNotificationMessage? other )
        {
            // Same object returns true at once; otherwise the cast selects the NotificationMessage
            // overload, which avoids recursing into this method.
            return ( (object)this == other ) || base.Equals( (NotificationMessage?)other );
        }
        /// <summary>
        /// A with-expression on this sealed record clones through this private copy constructor,
        /// which copies via NotificationMessage.
        /// </summary>
        private ResetClientApplicationNotificationMessage( ResetClientApplicationNotificationMessage original ) : base( original )
        {
        }
    }

    public static class ResetClientApplicationNotificationMessageJsonSerializer
    {
        /// <summary>
        /// This single-item reader is the delegate given to every helper below.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static ResetClientApplicationNotificationMessage GetResetClientApplicationNotificationMessage( this JsonElement element )
        {
            return new ResetClientApplicationNotificationMessage( element );
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static ResetClientApplicationNotificationMessage GetResetClientApplicationNotificationMessage( this JsonElement element, string propertyName )
        {
            // Finds the named property with GetObject and parses it with the reader above.
            return element.GetObject( propertyName, GetResetClientApplicationNotificationMessage );
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static ResetClientApplicationNotificationMessage? TryGetResetClientApplicationNotificationMessage( this JsonElement element, string propertyName )
        {
            // The nullable return lets this reader yield no result; how absence is detected is
            // decided inside TryGetObject.
            return element.TryGetObject( propertyName, GetResetClientApplicationNotificationMessage );
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<ResetClientApplicationNotificationMessage> GetResetClientApplicationNotificationMessageArray( this JsonElement element )
        {
            // Treats the element itself as the array and parses each entry with the single-item
            // reader.
            return element.GetObjectArray( GetResetClientApplicationNotificationMessage );
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<ResetClientApplicationNotificationMessage> GetResetClientApplicationNotificationMessageArray( this JsonElement element, string propertyName )
        {
            // Reads the array from the named property instead of from the element itself.
            return element.GetObjectArray( propertyName, GetResetClientApplicationNotificationMessage );
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<ResetClientApplicationNotificationMessage>? TryGetResetClientApplicationNotificationMessageArray( this JsonElement element, string propertyName )
        {
            // Nullable form of the property array reader.
            return element.TryGetObjectArray( propertyName, GetResetClientApplicationNotificationMessage );
        }
    }

    public static class ResetClientApplicationNotificationMessageXmlSerializer
    {
        /// <summary>
        /// Null arguments become prefix "ns" and a manager from DefaultNamespaceManager for "ns"
        /// and the 2030.5 URN; arguments supplied by the caller are used unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static ResetClientApplicationNotificationMessage GetResetClientApplicationNotificationMessageFromElement( this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null  )
        {
            return new ResetClientApplicationNotificationMessage( xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager( "ns", "urn:ieee:std:2030.5:ns" ) );
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static ResetClientApplicationNotificationMessage GetResetClientApplicationNotificationMessageFromElement( this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null  )
        {
            // Resolves the named child with GetObjectFromElement under the same defaults, then
            // parses it with the overload above.
            return xmlElement.GetObjectFromElement( propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager( "ns", "urn:ieee:std:2030.5:ns" ),     GetResetClientApplicationNotificationMessageFromElement );
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static ResetClientApplicationNotificationMessage TryGetResetClientApplicationNotificationMessageFromElement( this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null  )
        {
            // Uses the same defaults, resolved through TryGetObjectFromElement.
            return xmlElement.TryGetObjectFromElement( propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager( "ns", "urn:ieee:std:2030.5:ns" ),     GetResetClientApplicationNotificationMessageFromElement );
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<ResetClientApplicationNotificationMessage> GetResetClientApplicationNotificationMessageArrayFromElement( this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null  )
        {
            // Each array item is parsed by the single-element reader with the defaulted prefix and
            // manager.
            return xmlElement.GetObjectArrayFromElement( propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager( "ns", "urn:ieee:std:2030.5:ns" ),     GetResetClientApplicationNotificationMessageFromElement );
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<ResetClientApplicationNotificationMessage> TryGetResetClientApplicationNotificationMessageArrayFromElement( this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null  )
        {
            // Array counterpart of the Try reader, resolved through TryGetObjectArrayFromElement.
            return xmlElement.TryGetObjectArrayFromElement( propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager( "ns", "urn:ieee:std:2030.5:ns" ),     GetResetClientApplicationNotificationMessageFromElement );
        }
    }
}

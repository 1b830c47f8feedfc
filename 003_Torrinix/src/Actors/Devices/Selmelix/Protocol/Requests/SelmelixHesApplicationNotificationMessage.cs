/*
 * Defines the notification record that answers a SelmelixHesApplication request, plus the JSON and
 * XML extension readers that rebuild it. It is created in one of three ways: from a request, a
 * response and a target actor id; from a JsonElement; or from an XmlElement with a prefix and a
 * namespace manager. Each path hands its input straight to NotificationMessage, because the record
 * adds no state of its own. When writing, the base class supplies the JSON body and the XML
 * attributes and child elements, and this record only wraps the XML in an element named after
 * itself. Equality, hashing and printing also defer to the base, and EqualityContract alone tells
 * this type apart from other notification types.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml.Serialization;
using System.Text.Json;
using System.Text.Json.Serialization;
using Torrinix.Messaging;
using System.Runtime.CompilerServices;
using Torrinix.Text.Json;
using System.Threading.Tasks;
using Torrinix.Graph;
using System.Xml;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.Requests;

/// <summary>
/// Sealed record reporting the outcome of a SelmelixHesApplication request. It carries no fields
/// beyond NotificationMessage, so its identity lies in its type and in RequestType.
/// </summary>
[XmlType( Namespace = "urn:ieee:std:2030.5:ns", TypeName = "SelmelixHesApplicationNotificationMessage" )]
public sealed record SelmelixHesApplicationNotificationMessage : NotificationMessage, IEquatable<SelmelixHesApplicationNotificationMessage>
{
   /// <summary>
   /// Returning this exact type makes record equality in the base treat a different
   /// NotificationMessage subtype as unequal, even when every shared field matches.
   /// </summary>
   protected override Type EqualityContract => typeof( SelmelixHesApplicationNotificationMessage );

   /// <summary>
   /// Accepts the request through its interface, so any ISelmelixHesApplicationRequestMessage
   /// implementation can be answered, not only the concrete record.
   /// </summary>
   public SelmelixHesApplicationNotificationMessage( ISelmelixHesApplicationRequestMessage request,
                                                    Messaging.IResponseMessage response,
                                                    Guid targetActorId )
      : base( request, response, targetActorId )
   {
   }

   /// <summary>
   /// Reached through GetSelmelixHesApplicationNotificationMessage, the JSON reader below; the base
   /// reads every field because this record declares none.
   /// </summary>
   internal SelmelixHesApplicationNotificationMessage(JsonElement json)
      : base( json )
   {
   }

   /// <summary>
   /// Reached through the XML readers below, which have already replaced a null prefix with "ns"
   /// and a null namespace manager with a default one.
   /// </summary>
   internal SelmelixHesApplicationNotificationMessage( XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr )
      : base( xmlElement, defaultPrefix, nsmgr )
   {
   }

   /// <summary>
   /// No own fields, so the base writer's output is the whole JSON body.
   /// </summary>
   public override void ToJson( Utf8JsonWriter writer )
   {
      base.ToJson( writer );
   }

   /// <summary>
   /// The order is start element, then attributes, then child elements, then end; an XmlWriter
   /// rejects attributes once element content has been written, so the two helper calls must not be
   /// swapped.
   /// </summary>
   public override async ValueTask ToXmlAsync(XmlWriter writer)
   {
      // A null prefix leaves the writer to choose a prefix already in scope for the namespace, or
      // to declare the namespace itself.
      await writer.WriteStartElementAsync( default, "SelmelixHesApplicationNotificationMessage", "urn:ieee:std:2030.5:ns" ).ConfigureAwait( false );

      await this.WriteXmlAttributesAsync( writer ).ConfigureAwait( false );
      await this.WriteXmlElementsAsync( writer ).ConfigureAwait( false );

      // Closes the element opened above; leaving it out would nest whatever the caller writes next
      // inside this message.
      await writer.WriteEndElementAsync().ConfigureAwait( false );
   }

   /// <summary>
   /// Must equal the "_t" value of SelmelixHesApplicationRequestMessage; this is how a notification is
   /// matched back to its request kind.
   /// </summary>
   [XmlElement( "_rt" )]
   [JsonPropertyName( "_rt" )]
   public override string RequestType => "Actors/Devices/Selmelix/Protocol/Requests/SelmelixHesApplication";

   /// <summary>
   /// Follows the compiler's record format: if PrintMembers appends "A = 1" and returns true, the
   /// result is "SelmelixHesApplicationNotificationMessage { A = 1 }", and if it returns false, the
   /// result is "SelmelixHesApplicationNotificationMessage { }".
   /// </summary>
   public override string ToString()
   {
      var builder = new StringBuilder();
      builder.Append( "SelmelixHesApplicationNotificationMessage" );
      builder.Append( " { " );
      if ( PrintMembers( builder ) )
      {
         builder.Append( ' ' );
      }
      builder.Append( '}' );
      return builder.ToString();
   }

   /// <summary>
   /// Prints only base members, since this record adds none.
   /// </summary>
   protected override bool PrintMembers( StringBuilder builder )
   {
      return base.PrintMembers( builder );
   }

   /// <summary>
   /// Stays consistent with Equals because both use only base state.
   /// </summary>
   public override int GetHashCode()
   {
      return base.GetHashCode();
   }

   /// <summary>
   /// Returns true at once for the same reference; any other case, including a null other, is
   /// decided by base.Equals, which also compares EqualityContract.
   /// </summary>
   public bool Equals( SelmelixHesApplicationNotificationMessage? other )
   {
      return (object)this == other || base.Equals( other );
   }
}

/// <summary>
/// JSON readers, each of which ends in the JsonElement constructor; the overloads that take
/// propertyName pass the single-element reader as a delegate to the shared helpers.
/// </summary>
public static class SelmelixHesApplicationNotificationMessageJsonSerializer
{
   [MethodImpl( MethodImplOptions.AggressiveInlining )]
   public static SelmelixHesApplicationNotificationMessage? GetSelmelixHesApplicationNotificationMessage( this JsonElement element )
   {
      // The return type is nullable, but this path always builds an instance.
      return new SelmelixHesApplicationNotificationMessage( element );
   }

   [MethodImpl( MethodImplOptions.AggressiveInlining )]
   public static SelmelixHesApplicationNotificationMessage? GetSelmelixHesApplicationNotificationMessage( this JsonElement element, string propertyName )
   {
      // The method group binds to the one-argument overload above, so the helper converts the
      // value found under propertyName.
      return element.GetObject( propertyName, GetSelmelixHesApplicationNotificationMessage );
   }

   [MethodImpl( MethodImplOptions.AggressiveInlining )]
   public static SelmelixHesApplicationNotificationMessage? TryGetSelmelixHesApplicationNotificationMessage( this JsonElement element, string propertyName )
   {
      // Same conversion as the overload above, but routed through TryGetObject rather than
      // GetObject.
      return element.TryGetObject( propertyName, GetSelmelixHesApplicationNotificationMessage );
   }

   [MethodImpl( MethodImplOptions.AggressiveInlining )]
   public static IReadOnlyList<SelmelixHesApplicationNotificationMessage>? GetSelmelixHesApplicationNotificationMessageArray( this JsonElement element )
   {
      // Converts each item of the array in element with the single-element reader.
      return element.GetObjectArray( GetSelmelixHesApplicationNotificationMessage );
   }

   [MethodImpl( MethodImplOptions.AggressiveInlining )]
   public static IReadOnlyList<SelmelixHesApplicationNotificationMessage>? GetSelmelixHesApplicationNotificationMessageArray( this JsonElement element, string propertyName )
   {
      // Applies the same per-item conversion to the array found under propertyName.
      return element.GetObjectArray( propertyName, GetSelmelixHesApplicationNotificationMessage );
   }

   [MethodImpl( MethodImplOptions.AggressiveInlining )]
   public static IReadOnlyList<SelmelixHesApplicationNotificationMessage>? TryGetSelmelixHesApplicationNotificationMessageArray( this JsonElement element, string propertyName )
   {
      // The Try form of the array reader, routed through TryGetObjectArray.
      return element.TryGetObjectArray( propertyName, GetSelmelixHesApplicationNotificationMessage );
   }
}

/// <summary>
/// XML readers, each of which ends in the XmlElement constructor; every overload fills in the same
/// defaults before doing any other work.
/// </summary>
public static class SelmelixHesApplicationNotificationMessageXmlSerializer
{
   [MethodImpl( MethodImplOptions.AggressiveInlining )]
   public static SelmelixHesApplicationNotificationMessage GetSelmelixHesApplicationNotificationMessageFromElement( this XmlElement xmlElement,
                                                                                                                 string? defaultPrefix = default,
                                                                                                                 XmlNamespaceManager? nsmgr = default )
   {
      // With no arguments, the prefix becomes "ns" and a namespace manager is built that maps "ns"
      // to the 2030.5 namespace, so the base constructor can resolve the prefix it is given.
      return new SelmelixHesApplicationNotificationMessage( xmlElement,
                                                           defaultPrefix ?? "ns",
                                                           nsmgr ?? xmlElement.DefaultNamespaceManager( "ns", "urn:ieee:std:2030.5:ns" ) );
   }

   [MethodImpl( MethodImplOptions.AggressiveInlining )]
   public static SelmelixHesApplicationNotificationMessage GetSelmelixHesApplicationNotificationMessageFromElement( this XmlElement xmlElement,
                                                                                                                 string propertyName,
                                                                                                                 string? defaultPrefix = default,
                                                                                                                 XmlNamespaceManager? nsmgr = default )
   {
      // The defaults are resolved once here, and the helper then receives them along with the
      // single-element reader it uses to convert the child named propertyName.
      return xmlElement.GetObjectFromElement( propertyName,
                                               defaultPrefix ?? "ns",
                                               nsmgr ?? xmlElement.DefaultNamespaceManager( "ns", "urn:ieee:std:2030.5:ns" ),
                                               GetSelmelixHesApplicationNotificationMessageFromElement );
   }

   [MethodImpl( MethodImplOptions.AggressiveInlining )]
   public static SelmelixHesApplicationNotificationMessage? TryGetSelmelixHesApplicationNotificationMessageFromElement( this XmlElement xmlElement,
                                                                                                                     string propertyName,
                                                                                                                     string? defaultPrefix = default,
                                                                                                                     XmlNamespaceManager? nsmgr = default )
   {
      // Same defaults as above; the lookup goes through TryGetObjectFromElement.
      return xmlElement.TryGetObjectFromElement( propertyName,
                                                   defaultPrefix ?? "ns",
                                                   nsmgr ?? xmlElement.DefaultNamespaceManager( "ns", "urn:ieee:std:2030.5:ns" ),
                                                   GetSelmelixHesApplicationNotificationMessageFromElement );
   }

   [MethodImpl( MethodImplOptions.AggressiveInlining )]
   public static IReadOnlyList<SelmelixHesApplicationNotificationMessage>? GetSelmelixHesApplicationNotificationMessageArrayFromElement( this XmlElement xmlElement,
                                                                                                                                     string propertyName,
                                                                                                                                     string? defaultPrefix = default,
                                                                                                                                     XmlNamespaceManager? nsmgr = default )
   {
      // Every child in the list is converted with the same prefix and namespace manager.
      return xmlElement.GetObjectArrayFromElement( propertyName,
                                                    defaultPrefix ?? "ns",
                                                    nsmgr ?? xmlElement.DefaultNamespaceManager( "ns", "urn:ieee:std:2030.5:ns" ),
                                                    GetSelmelixHesApplicationNotificationMessageFromElement );
   }

   [MethodImpl( MethodImplOptions.AggressiveInlining )]
   public static IReadOnlyList<SelmelixHesApplicationNotificationMessage>? TryGetSelmelixHesApplicationNotificationMessageArrayFromElement( this XmlElement xmlElement,
                                                                                                                                         string propertyName,
                                                                                                                                         string? defaultPrefix = default,
                                                                                                                                         XmlNamespaceManager? nsmgr = default )
   {
      // The Try form of the list reader, with the same defaults.
      return xmlElement.TryGetObjectArrayFromElement( propertyName,
                                                       defaultPrefix ?? "ns",
                                                       nsmgr ?? xmlElement.DefaultNamespaceManager( "ns", "urn:ieee:std:2030.5:ns" ),
                                                       GetSelmelixHesApplicationNotificationMessageFromElement );
   }
}

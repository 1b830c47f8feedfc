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
/// Sealed record carrying an ISelmelixHesApplicationRequest to a device actor; it serializes to JSON
/// and to IEEE 2030.5 XML, and its notification type is SelmelixHesApplicationNotificationMessage.
/// </summary>
[Torrinix.Graph.XmlMessageSerializer]
[XmlType( Namespace = "urn:ieee:std:2030.5:ns", TypeName = "SelmelixHesApplicationRequestMessage" )]
public sealed record SelmelixHesApplicationRequestMessage : Torrinix.Actors.Devices.Requests.DeviceRequestMessage<ISelmelixHesApplicationRequest>, ISelmelixHesApplicationRequestMessage
{
   /// <summary>
   /// Ties record equality to this exact type, so a message of another record type with the same
   /// base fields never compares equal.
   /// </summary>
   protected override Type EqualityContract => typeof( SelmelixHesApplicationRequestMessage );

   public SelmelixHesApplicationRequestMessage( IMessage correlation,
                                               Guid actorId,
                                               ISelmelixHesApplicationRequest request,
                                               RequestSource? source = default )
      : base( correlation, actorId, request, source )
   {
   }

   /// <summary>
   /// Reads the payload from the "request" property; a missing or null payload throws here, so the
   /// base constructor never receives a null request.
   /// </summary>
   internal SelmelixHesApplicationRequestMessage(JsonElement json)
      : base( json.GetSelmelixHesApplicationRequest( "request" ) ?? throw new NullReferenceException(),
             json )
   {
   }

   /// <summary>
   /// The payload lookup passes an empty prefix, while the rest of the element is read with
   /// defaultPrefix; changing either one changes which child elements match.
   /// </summary>
   internal SelmelixHesApplicationRequestMessage( XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr )
      : base( xmlElement.GetSelmelixHesApplicationRequestFromElement( "request", "", nsmgr ) ?? throw new NullReferenceException(),
              xmlElement,
              defaultPrefix,
              nsmgr )
   {
   }

   /// <summary>
   /// Adds no fields of its own, so the JSON form is exactly what the base writes.
   /// </summary>
   public override void ToJson( Utf8JsonWriter writer )
   {
      base.ToJson( writer );
   }

   /// <summary>
   /// The element name and namespace written here match the XmlType attribute on the class, so the
   /// XML readers can find the element again on the way back in.
   /// </summary>
   public override async ValueTask ToXmlAsync(XmlWriter writer)
   {
      await writer.WriteStartElementAsync( default, "SelmelixHesApplicationRequestMessage", "urn:ieee:std:2030.5:ns" ).ConfigureAwait( false );

      // Attributes are written before child elements because XmlWriter accepts attributes only
      // while the start tag is still open.
      await this.WriteXmlAttributesAsync( writer ).ConfigureAwait( false );
      await this.WriteXmlElementsAsync( writer ).ConfigureAwait( false );

      await writer.WriteEndElementAsync().ConfigureAwait( false );
   }

   /// <summary>
   /// Type discriminator for both formats; altering this string breaks reading of messages already
   /// written with the old value.
   /// </summary>
   [XmlElement( "_t" )]
   [JsonPropertyName( "_t" )]
   public override string Type => "Actors/Devices/Selmelix/Protocol/Requests/SelmelixHesApplication";

   /// <summary>
   /// Keeps the pairing of this request with its notification type, so the outcome is reported with
   /// a matching request type.
   /// </summary>
   protected internal override NotificationMessage ToNotification( IResponseMessage response, Guid targetActorId )
   {
      return new SelmelixHesApplicationNotificationMessage( this, response, targetActorId );
   }

   /// <summary>
   /// Follows the compiler-generated record format, for example "SelmelixHesApplicationRequestMessage
   /// { Field = x }", with a space added before the brace only when members were printed.
   /// </summary>
   public override string ToString()
   {
      var builder = new StringBuilder();
      builder.Append( "SelmelixHesApplicationRequestMessage" );
      builder.Append( " { " );
      if ( PrintMembers( builder ) )
      {
         builder.Append( ' ' );
      }
      builder.Append( '}' );
      return builder.ToString();
   }

   protected override bool PrintMembers( StringBuilder builder )
   {
      return base.PrintMembers( builder );
   }

   /// <summary>
   /// Overridden together with Equals so that equal messages always hash alike; both defer fully to
   /// the base record.
   /// </summary>
   public override int GetHashCode()
   {
      return base.GetHashCode();
   }

   /// <summary>
   /// The reference check skips the base field-by-field comparison when both sides are the same
   /// instance.
   /// </summary>
   public bool Equals( SelmelixHesApplicationRequestMessage? other )
   {
      return (object)this == other || base.Equals( other );
   }
}

/// <summary>
/// JSON readers for this message. Each one hands the element to the internal constructor, so a
/// missing "request" payload throws instead of returning null.
/// </summary>
public static class SelmelixHesApplicationRequestMessageJsonSerializer
{
   [MethodImpl( MethodImplOptions.AggressiveInlining )]
   public static SelmelixHesApplicationRequestMessage? GetSelmelixHesApplicationRequestMessage( this JsonElement element )
   {
      return new SelmelixHesApplicationRequestMessage( element );
   }

   [MethodImpl( MethodImplOptions.AggressiveInlining )]
   public static SelmelixHesApplicationRequestMessage? GetSelmelixHesApplicationRequestMessage( this JsonElement element, string propertyName )
   {
      // GetObject and TryGetObject differ in how a missing property is treated; both use the same
      // element reader.
      return element.GetObject( propertyName, GetSelmelixHesApplicationRequestMessage );
   }

   [MethodImpl( MethodImplOptions.AggressiveInlining )]
   public static SelmelixHesApplicationRequestMessage? TryGetSelmelixHesApplicationRequestMessage( this JsonElement element, string propertyName )
   {
      return element.TryGetObject( propertyName, GetSelmelixHesApplicationRequestMessage );
   }

   [MethodImpl( MethodImplOptions.AggressiveInlining )]
   public static IReadOnlyList<SelmelixHesApplicationRequestMessage>? GetSelmelixHesApplicationRequestMessageArray( this JsonElement element )
   {
      return element.GetObjectArray( GetSelmelixHesApplicationRequestMessage );
   }

   [MethodImpl( MethodImplOptions.AggressiveInlining )]
   public static IReadOnlyList<SelmelixHesApplicationRequestMessage>? GetSelmelixHesApplicationRequestMessageArray( this JsonElement element, string propertyName )
   {
      return element.GetObjectArray( propertyName, GetSelmelixHesApplicationRequestMessage );
   }

   [MethodImpl( MethodImplOptions.AggressiveInlining )]
   public static IReadOnlyList<SelmelixHesApplicationRequestMessage>? TryGetSelmelixHesApplicationRequestMessageArray( this JsonElement element, string propertyName )
   {
      return element.TryGetObjectArray( propertyName, GetSelmelixHesApplicationRequestMessage );
   }
}

/// <summary>
/// XML readers for this message. When no prefix is given, "ns" is used, and when no namespace
/// manager is given, one is built that maps "ns" to the 2030.5 namespace.
/// </summary>
public static class SelmelixHesApplicationRequestMessageXmlSerializer
{
   [MethodImpl( MethodImplOptions.AggressiveInlining )]
   public static SelmelixHesApplicationRequestMessage GetSelmelixHesApplicationRequestMessageFromElement( this XmlElement xmlElement,
                                                                                                      string? defaultPrefix = default,
                                                                                                      XmlNamespaceManager? nsmgr = default )
   {
      // The fallback manager binds the same "ns" prefix that the default prefix uses, so the two
      // defaults work together; supplying one without the other needs a matching binding.
      return new SelmelixHesApplicationRequestMessage( xmlElement,
                                                      defaultPrefix ?? "ns",
                                                      nsmgr ?? xmlElement.DefaultNamespaceManager( "ns", "urn:ieee:std:2030.5:ns" ) );
   }

   [MethodImpl( MethodImplOptions.AggressiveInlining )]
   public static SelmelixHesApplicationRequestMessage GetSelmelixHesApplicationRequestMessageFromElement( this XmlElement xmlElement,
                                                                                                      string propertyName,
                                                                                                      string? defaultPrefix = default,
                                                                                                      XmlNamespaceManager? nsmgr = default )
   {
      return xmlElement.GetObjectFromElement( propertyName,
                                               defaultPrefix ?? "ns",
                                               nsmgr ?? xmlElement.DefaultNamespaceManager( "ns", "urn:ieee:std:2030.5:ns" ),
                                               GetSelmelixHesApplicationRequestMessageFromElement );
   }

   [MethodImpl( MethodImplOptions.AggressiveInlining )]
   public static SelmelixHesApplicationRequestMessage? TryGetSelmelixHesApplicationRequestMessageFromElement( this XmlElement xmlElement,
                                                                                                          string propertyName,
                                                                                                          string? defaultPrefix = default,
                                                                                                          XmlNamespaceManager? nsmgr = default )
   {
      return xmlElement.TryGetObjectFromElement( propertyName,
                                                   defaultPrefix ?? "ns",
                                                   nsmgr ?? xmlElement.DefaultNamespaceManager( "ns", "urn:ieee:std:2030.5:ns" ),
                                                   GetSelmelixHesApplicationRequestMessageFromElement );
   }

   [MethodImpl( MethodImplOptions.AggressiveInlining )]
   public static IReadOnlyList<SelmelixHesApplicationRequestMessage>? GetSelmelixHesApplicationRequestMessageArrayFromElement( this XmlElement xmlElement,
                                                                                                                           string propertyName,
                                                                                                                           string? defaultPrefix = default,
                                                                                                                           XmlNamespaceManager? nsmgr = default )
   {
      return xmlElement.GetObjectArrayFromElement( propertyName,
                                                    defaultPrefix ?? "ns",
                                                    nsmgr ?? xmlElement.DefaultNamespaceManager( "ns", "urn:ieee:std:2030.5:ns" ),
                                                    GetSelmelixHesApplicationRequestMessageFromElement );
   }

   [MethodImpl( MethodImplOptions.AggressiveInlining )]
   public static IReadOnlyList<SelmelixHesApplicationRequestMessage>? TryGetSelmelixHesApplicationRequestMessageArrayFromElement( this XmlElement xmlElement,
                                                                                                                               string propertyName,
                                                                                                                               string? defaultPrefix = default,
                                                                                                                               XmlNamespaceManager? nsmgr = default )
   {
      return xmlElement.TryGetObjectArrayFromElement( propertyName,
                                                       defaultPrefix ?? "ns",
                                                       nsmgr ?? xmlElement.DefaultNamespaceManager( "ns", "urn:ieee:std:2030.5:ns" ),
                                                       GetSelmelixHesApplicationRequestMessageFromElement );
   }
}

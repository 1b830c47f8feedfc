/*
 * Defines the device request that wraps an ISelmelixTriggerMessageRequest payload in
 * DeviceRequestMessage, with JSON and XML round-tripping. It is built either directly, from a
 * correlation message, an actor id, the payload and an optional source, or from JSON or XML. When
 * reading, the payload is taken from the "request" child before the base constructor reads the
 * remaining fields. Writing follows the same wrap-the-base pattern as the notification record, and
 * ToNotification pairs this request with SelmelixTriggerMessageNotificationMessage.
 */
using System;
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
/// Sealed record asking a device to send a message on demand; its outcome is reported as
/// SelmelixTriggerMessageNotificationMessage.
/// </summary>
[XmlType( Namespace = "urn:ieee:std:2030.5:ns", TypeName = "SelmelixTriggerMessageRequestMessage" )]
public sealed record SelmelixTriggerMessageRequestMessage : Torrinix.Actors.Devices.Requests.DeviceRequestMessage<ISelmelixTriggerMessageRequest>, ISelmelixTriggerMessageRequestMessage
{
   /// <summary>
   /// Keeps record equality from matching other DeviceRequestMessage subtypes.
   /// </summary>
   protected override Type EqualityContract => typeof( SelmelixTriggerMessageRequestMessage );

   public SelmelixTriggerMessageRequestMessage( IMessage correlation,
                                               Guid actorId,
                                               ISelmelixTriggerMessageRequest request,
                                               RequestSource? source = default )
      : base( correlation, actorId, request, source )
   {
   }

   /// <summary>
   /// The payload argument is evaluated before the base constructor runs, so a failure while
   /// reading "request" stops construction before any base field is read.
   /// </summary>
   internal SelmelixTriggerMessageRequestMessage(JsonElement json)
      : base( json.GetSelmelixTriggerMessageRequest( "request" ),
             json )
   {
   }

   /// <summary>
   /// The payload is looked up with defaultPrefix, as the base constructor reads with
   /// defaultPrefix.
   /// </summary>
   internal SelmelixTriggerMessageRequestMessage( XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr )
      : base( xmlElement.GetSelmelixTriggerMessageRequestFromElement( "request", defaultPrefix, nsmgr ),
              xmlElement,
              defaultPrefix,
              nsmgr )
   {
   }

   /// <summary>
   /// The base writes the whole JSON body, since this record adds no fields.
   /// </summary>
   public override void ToJson( Utf8JsonWriter writer )
   {
      base.ToJson( writer );
   }

   /// <summary>
   /// Attributes must be written before child elements, because an XmlWriter rejects attributes
   /// once content has been written.
   /// </summary>
   public override async ValueTask ToXmlAsync(XmlWriter writer)
   {
      await writer.WriteStartElementAsync( default, "SelmelixTriggerMessageRequestMessage", "urn:ieee:std:2030.5:ns" ).ConfigureAwait( false );

      await this.WriteXmlAttributesAsync( writer ).ConfigureAwait( false );
      await this.WriteXmlElementsAsync( writer ).ConfigureAwait( false );

      await writer.WriteEndElementAsync().ConfigureAwait( false );
   }

   /// <summary>
   /// Serialized under "_t"; the string follows the same path form as the HesApplication
   /// RequestType.
   /// </summary>
   [XmlElement( "_t" )]
   [JsonPropertyName( "_t" )]
   public override string Type => "Actors/Devices/Selmelix/Protocol/Requests/SelmelixTriggerMessage";

   /// <summary>
   /// Passes this request, the response and the target actor id unchanged to the matching
   /// notification type.
   /// </summary>
   protected internal override NotificationMessage ToNotification( IResponseMessage response, Guid targetActorId )
   {
      return new SelmelixTriggerMessageNotificationMessage( this, response, targetActorId );
   }

   public override string ToString()
   {
      var builder = new StringBuilder();
      builder.Append( "SelmelixTriggerMessageRequestMessage" );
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

   public override int GetHashCode()
   {
      return base.GetHashCode();
   }

   /// <summary>
   /// Returns true for the same reference; all other cases, null included, are decided by
   /// base.Equals.
   /// </summary>
   public bool Equals( SelmelixTriggerMessageRequestMessage? other )
   {
      return (object)this == other || base.Equals( other );
   }
}

/*
 * Represents the notification built from an ISelmelixActivityLogDeleteRequestMessage and its
 * response for a target actor. It adds no data of its own. The constructors, the XML and JSON
 * writers, printing, hashing and equality all pass through to NotificationMessage. The type is
 * told apart only by its XML element name and the "_rt" request type string.
 */
#nullable enable

using System;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;

using Torrinix.Actors.Devices.Requests;
using Torrinix.Messaging;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Requests;

[XmlType(TypeName = "SelmelixActivityLogDeleteNotificationMessage", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record SelmelixActivityLogDeleteNotificationMessage : NotificationMessage, IEquatable<SelmelixActivityLogDeleteNotificationMessage>
{
   /// <inheritdoc />
   protected override Type EqualityContract => typeof(SelmelixActivityLogDeleteNotificationMessage);

   /// <summary>
   /// The request parameter is typed to the activity log delete request interface, so this
   /// constructor accepts no other kind of request.
   /// </summary>
   public SelmelixActivityLogDeleteNotificationMessage(ISelmelixActivityLogDeleteRequestMessage request, IResponseMessage response, Guid targetActorId)
      : base(request, response, targetActorId)
   {
   }

   internal SelmelixActivityLogDeleteNotificationMessage(JsonElement json)
      : base(json)
   {
   }

   internal SelmelixActivityLogDeleteNotificationMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
      : base(xmlElement, defaultPrefix, nsmgr)
   {
   }

   /// <inheritdoc />
   public override async ValueTask ToXmlAsync(XmlWriter writer)
   {
      // The order is fixed: wrapper element, then attributes, then child elements, since an
      // XmlWriter cannot write an attribute after element content.
      await writer.WriteStartElementAsync(null, "SelmelixActivityLogDeleteNotificationMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
      await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
      await WriteXmlElementsAsync(writer).ConfigureAwait(false);
      await writer.WriteEndElementAsync().ConfigureAwait(false);
   }

   /// <inheritdoc />
   public override void ToJson(Utf8JsonWriter writer)
   {
      base.ToJson(writer);
   }

   /// <inheritdoc />
   [XmlElement("_rt")]
   [JsonPropertyName("_rt")]
   public override string RequestType { get { return "Actors/Devices/Selmelix/Requests/SelmelixActivityLogDelete"; } }

   /// <inheritdoc />
   public override string ToString()
   {
      var sb = new StringBuilder();
      sb.Append("SelmelixActivityLogDeleteNotificationMessage");
      sb.Append(" { ");

      if (PrintMembers(sb))
         sb.Append(' ');
      sb.Append('}');

      return sb.ToString();
   }

   /// <inheritdoc />
   protected override bool PrintMembers(StringBuilder builder)
   {
      return base.PrintMembers(builder);
   }

   /// <inheritdoc />
   public override int GetHashCode()
   {
      return base.GetHashCode();
   }

   /// <inheritdoc />
   public bool Equals(SelmelixActivityLogDeleteNotificationMessage? other)
   {
      // EqualityContract makes base equality reject other notification types. Two notifications
      // match only when both are this type and their base fields are equal.
      return ReferenceEquals(this, other) || base.Equals(other);
   }

   private SelmelixActivityLogDeleteNotificationMessage(SelmelixActivityLogDeleteNotificationMessage original)
      : base(original)
   {
   }
}

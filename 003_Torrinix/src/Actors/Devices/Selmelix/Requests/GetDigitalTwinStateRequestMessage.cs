/*
 * Models a request for digital twin state that is addressed to a device actor by id and carries an
 * IDigitalTwinStateRequest payload. It can be built directly or read back from JSON or XML. The
 * internal JSON and XML constructors read the payload from a "request" child and hand the rest of
 * the input to the base record. ToNotification pairs the request with a response for a target
 * actor. Printing, hashing and equality all defer to the base record.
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

[XmlType(TypeName = "GetDigitalTwinStateRequestMessage", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record GetDigitalTwinStateRequestMessage : DeviceRequestMessage<IDigitalTwinStateRequest>, IGetDigitalTwinStateRequestMessage, IEquatable<GetDigitalTwinStateRequestMessage>
{
   /// <inheritdoc />
   protected override Type EqualityContract => typeof(GetDigitalTwinStateRequestMessage);

   public GetDigitalTwinStateRequestMessage(IMessage correlation, Guid actorId, IDigitalTwinStateRequest request, RequestSource? source = null)
      : base(correlation, actorId, request, source)
   {
   }

   internal GetDigitalTwinStateRequestMessage(JsonElement json)
      : base(json.GetDigitalTwinStateRequest("request"), json)
   {
   }

   internal GetDigitalTwinStateRequestMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
      : base(xmlElement.GetDigitalTwinStateRequestFromElement("request", "", nsmgr), xmlElement, defaultPrefix, nsmgr)
   {
   }

   /// <inheritdoc />
   public override async ValueTask ToXmlAsync(XmlWriter writer)
   {
      // Attributes must be written before child elements, because XmlWriter rejects an attribute
      // once element content has started, so these steps cannot be reordered.
      await writer.WriteStartElementAsync(null, "GetDigitalTwinStateRequestMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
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
   [XmlElement("_t")]
   [JsonPropertyName("_t")]
   public override string Type { get { return "Actors/Devices/Selmelix/Requests/GetDigitalTwinState"; } }

   /// <inheritdoc />
   protected internal override NotificationMessage ToNotification(IResponseMessage response, Guid targetActorId)
   {
      // Wraps this request and the given response in the matching notification type, addressed to
      // targetActorId.
      return new GetDigitalTwinStateNotificationMessage(this, response, targetActorId);
   }

   /// <inheritdoc />
   public override string ToString()
   {
      var sb = new StringBuilder();
      sb.Append("GetDigitalTwinStateRequestMessage");
      sb.Append(" { ");

      // Follows the record format. With no printed members this yields
      // "GetDigitalTwinStateRequestMessage { }". Otherwise a single space separates the last
      // member from the closing brace.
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
   public bool Equals(GetDigitalTwinStateRequestMessage? other)
   {
      // The reference check returns early for the same instance. Otherwise the base record
      // compares EqualityContract, so only another GetDigitalTwinStateRequestMessage whose base
      // fields are equal will match.
      return ReferenceEquals(this, other) || base.Equals(other);
   }

   private GetDigitalTwinStateRequestMessage(GetDigitalTwinStateRequestMessage original)
      : base(original)
   {
   }
}

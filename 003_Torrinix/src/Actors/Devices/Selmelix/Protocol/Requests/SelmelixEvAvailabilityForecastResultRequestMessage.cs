/*
 * Carries an ISelmelixEvAvailabilityForecastResultRequest to the actor identified by a Guid, and
 * it can be built directly, from a JSON element or from an XML element. Both deserializing
 * constructors first read the nested request from the child named "request" and then pass the
 * whole element to the base record as well. For output, JSON is left entirely to the base, while
 * XML wraps the base attributes and child elements in an element named after this type.
 * ToNotification pairs this request with a response in a
 * SelmelixEvAvailabilityForecastResultNotificationMessage for a target actor.
 */
using Torrinix.Actors.Requests;
using Torrinix.Messaging;
using System.Runtime.CompilerServices;
using System.Text;
using System;
using System.Text.Json.Serialization;
using Torrinix.Text.Json;
using System.Xml;
using System.Xml.Serialization;
using System.Threading.Tasks;
using Torrinix.Graph;
using System.Text.Json;

#nullable enable

namespace Torrinix.Actors.Devices.Selmelix.Protocol.Requests;

/// <inheritdoc cref="ISelmelixEvAvailabilityForecastResultRequestMessage" />
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "SelmelixEvAvailabilityForecastResultRequestMessage")]
public sealed record SelmelixEvAvailabilityForecastResultRequestMessage : GrainRequestMessage<ISelmelixEvAvailabilityForecastResultRequest>, ISelmelixEvAvailabilityForecastResultRequestMessage
{
     /// <summary>
     /// Provides the type of the instance for equality testing.
     /// </summary>
     protected override Type EqualityContract => typeof(SelmelixEvAvailabilityForecastResultRequestMessage);

      /// <summary>
      /// Used when creating a new request; source may be left null, and correlation, actorId and
      /// request go unchanged to the base record.
      /// </summary>
      public SelmelixEvAvailabilityForecastResultRequestMessage(IMessage correlation, Guid actorId, ISelmelixEvAvailabilityForecastResultRequest request, RequestSource? source = null)
        : base(correlation, actorId, request, source) { }

      /// <summary>
      /// The request is read from the "request" property of json, and the same element is passed on
      /// too, so the base receives both the parsed request and the raw element.
      /// </summary>
      internal SelmelixEvAvailabilityForecastResultRequestMessage(JsonElement json)
        : base(SelmelixEvAvailabilityForecastResultRequestJsonSerializer.GetSelmelixEvAvailabilityForecastResultRequest(json, "request"), json) { }

      /// <summary>
      /// Same split for XML: the request comes from the child named "request", looked up with an
      /// empty prefix and the supplied namespace manager, while the base receives the element, the
      /// prefix and the manager.
      /// </summary>
      internal SelmelixEvAvailabilityForecastResultRequestMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
        : base(SelmelixEvAvailabilityForecastResultRequestXmlSerializer.GetSelmelixEvAvailabilityForecastResultRequestFromElement(xmlElement, "request", "", nsmgr), xmlElement, defaultPrefix, nsmgr) { }

      /// <inheritdoc/>
      public override void ToJson(Utf8JsonWriter writer)
      {
            // The record adds no members of its own, so the base output is the complete JSON form.
            base.ToJson(writer);
      }

      /// <inheritdoc/>
      public override async ValueTask ToXmlAsync(XmlWriter writer)
      {
            // Attributes have to be written straight after the start element, because XmlWriter
            // rejects an attribute once child content has been written; swapping the two middle
            // calls would throw.
            await writer.WriteStartElementAsync(null, "SelmelixEvAvailabilityForecastResultRequestMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
            await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
            await WriteXmlElementsAsync(writer).ConfigureAwait(false);
            await writer.WriteEndElementAsync().ConfigureAwait(false);
      }

      /// <inheritdoc/>
      [JsonPropertyName("_t")]
      [XmlElement("_t")]
      public override string Type => "Actors/Devices/Selmelix/Protocol/Requests/SelmelixEvAvailabilityForecastResult";

#pragma warning disable CS8603

      /// <inheritdoc />
      protected internal override NotificationMessage ToNotification(IResponseMessage response, Guid targetActorId)
        => new SelmelixEvAvailabilityForecastResultNotificationMessage(this, response, targetActorId);

#pragma warning restore CS8603
      /// <summary>
      /// Creates printable string from public property values.
      /// </summary>
      public override string ToString()
      {
            var sb = new StringBuilder();
            sb.Append("SelmelixEvAvailabilityForecastResultRequestMessage");
            sb.Append(" { ");
            // The space is added only when PrintMembers returns true, so members printed as "A =
            // 1" give "SelmelixEvAvailabilityForecastResultRequestMessage { A = 1 }", and a false
            // return gives "SelmelixEvAvailabilityForecastResultRequestMessage { }".
            if (PrintMembers(sb)) sb.Append(' ');
            sb.Append('}');
            return sb.ToString();
      }

      /// <summary>
      /// Creates printable string from public property values.
      /// </summary>
      protected override bool PrintMembers(StringBuilder builder)
      {
            // Nothing is appended here, because the record declares no printable members beyond
            // those of the base.
            return base.PrintMembers(builder);
      }
      /// <summary>
      /// Gets the hash code for use in hashed equality collections.
      /// </summary>
      public override int GetHashCode() => base.GetHashCode();
    
      /// <summary>
      /// Checks equality of two instances.
      /// </summary>
      public bool Equals(SelmelixEvAvailabilityForecastResultRequestMessage? other)
            => (object)this == other || base.Equals(other);

      /// <summary>
      /// Intializes a new instance by copying the public property values of an original instance.
      /// </summary>
      /// <param name="original"></param>
      private SelmelixEvAvailabilityForecastResultRequestMessage(SelmelixEvAvailabilityForecastResultRequestMessage original)
        : base(original)
      {
      }
}

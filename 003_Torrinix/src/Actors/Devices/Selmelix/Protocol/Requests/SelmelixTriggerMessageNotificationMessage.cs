/*
 * Models the notification sent to a target actor once a SelmelixTriggerMessage request has a
 * response, and provides static extension classes that read it from JSON and XML. The record holds
 * no state of its own. Its constructors hand the request, response and target, or the raw element,
 * to NotificationMessage, and its serialization defers to the base apart from the XML wrapper
 * element. The JSON class turns a JsonElement into the record through the JsonElement constructor
 * and reuses one cached factory delegate for the named-property and array helpers. The XML class
 * fills in a default prefix and namespace manager before it calls the XmlElement constructor.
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
using System.Collections.Generic;
using System.Text.Json;

#nullable enable

namespace Torrinix.Actors.Devices.Selmelix.Protocol.Requests;

/// <summary>
/// The XmlType namespace and type name match the element name that ToXmlAsync writes, so
/// XmlSerializer metadata and the hand-written output agree.
/// </summary>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "SelmelixTriggerMessageNotificationMessage")]
public sealed record SelmelixTriggerMessageNotificationMessage : NotificationMessage, IEquatable<SelmelixTriggerMessageNotificationMessage>
{
     /// <summary>
     /// Provides the type of the instance for equality testing.
     /// </summary>
     protected override Type EqualityContract => typeof(SelmelixTriggerMessageNotificationMessage);

      /// <summary>
      /// The request parameter is typed as ISelmelixTriggerMessageRequestMessage, so only a
      /// trigger-message request can produce this notification. The response and targetActorId go
      /// straight to the base.
      /// </summary>
      public SelmelixTriggerMessageNotificationMessage(ISelmelixTriggerMessageRequestMessage request, IResponseMessage response, Guid targetActorId)
        : base(request, response, targetActorId) { }

      /// <summary>
      /// Every field is read by the base from json; this record adds nothing to read.
      /// </summary>
      internal SelmelixTriggerMessageNotificationMessage(JsonElement json)
        : base(json) { }

      /// <summary>
      /// The prefix and manager are passed through unchanged; the XML serializer class below
      /// supplies "ns" and a default manager when the caller gives none.
      /// </summary>
      internal SelmelixTriggerMessageNotificationMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
        : base(xmlElement, defaultPrefix, nsmgr) { }

      /// <inheritdoc/>
      public override void ToJson(Utf8JsonWriter writer)
      {
            // There are no members of its own, so the base writes the whole JSON object.
            base.ToJson(writer);
      }

      /// <inheritdoc/>
      public override async ValueTask ToXmlAsync(XmlWriter writer)
      {
            // The start element must come first and the attributes before any child element,
            // because XmlWriter throws if an attribute is written after child content.
            await writer.WriteStartElementAsync(null, "SelmelixTriggerMessageNotificationMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
            await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
            await WriteXmlElementsAsync(writer).ConfigureAwait(false);
            await writer.WriteEndElementAsync().ConfigureAwait(false);
      }

      /// <inheritdoc/>
      [JsonPropertyName("_rt")]
      [XmlElement("_rt")]
      public override string RequestType => "Actors/Devices/Selmelix/Protocol/Requests/SelmelixTriggerMessage";

      /// <summary>
      /// Creates printable string from public property values.
      /// </summary>
      public override string ToString()
      {
            var sb = new StringBuilder();
            sb.Append("SelmelixTriggerMessageNotificationMessage");
            sb.Append(" { ");
            // With members printed as "A = 1" the result is
            // "SelmelixTriggerMessageNotificationMessage { A = 1 }"; when PrintMembers returns
            // false the result is "SelmelixTriggerMessageNotificationMessage { }".
            if (PrintMembers(sb)) sb.Append(' ');
            sb.Append('}');
            return sb.ToString();
      }

      /// <summary>
      /// Creates printable string from public property values.
      /// </summary>
      protected override bool PrintMembers(StringBuilder builder)
      {
            // The record declares no members of its own, so printing is left entirely to the base.
            return base.PrintMembers(builder);
      }
      /// <summary>
      /// Gets the hash code for use in hashed equality collections.
      /// </summary>
      public override int GetHashCode() => base.GetHashCode();
    
      /// <summary>
      /// Checks equality of two instances.
      /// </summary>
      public bool Equals(SelmelixTriggerMessageNotificationMessage? other)
            => (object)this == other || base.Equals(other);

      /// <summary>
      /// Intializes a new instance by copying the public property values of an original instance.
      /// </summary>
      /// <param name="original"></param>
      private SelmelixTriggerMessageNotificationMessage(SelmelixTriggerMessageNotificationMessage original)
        : base(original)
      {
      }
}

/// <summary>
/// JsonSerializer generated type for SelmelixTriggerMessageNotificationMessage.
/// </summary>
public static class SelmelixTriggerMessageNotificationMessageJsonSerializer
{
      /// <summary>
      /// Builds the record straight from element. Every other method in this class uses this as the
      /// factory for single items and array items.
      /// </summary>
      [MethodImpl(MethodImplOptions.AggressiveInlining)]
      public static SelmelixTriggerMessageNotificationMessage GetSelmelixTriggerMessageNotificationMessage(this JsonElement element)
        => new SelmelixTriggerMessageNotificationMessage(element);

      /// <summary>
      /// Reads the named property through the GetObject helper and turns it into the record with
      /// the cached factory delegate.
      /// </summary>
      [MethodImpl(MethodImplOptions.AggressiveInlining)]
      public static SelmelixTriggerMessageNotificationMessage GetSelmelixTriggerMessageNotificationMessage(this JsonElement element, string propertyName)
        => element.GetObject<SelmelixTriggerMessageNotificationMessage>(propertyName, DelegateCache.MessageFactory ??= GetSelmelixTriggerMessageNotificationMessage);
      
      /// <summary>
      /// Like the named-property getter, but it goes through TryGetObject and its result type is
      /// nullable.
      /// </summary>
      [MethodImpl(MethodImplOptions.AggressiveInlining)]
      public static SelmelixTriggerMessageNotificationMessage? TryGetSelmelixTriggerMessageNotificationMessage(this JsonElement element, string propertyName)
        => element.TryGetObject<SelmelixTriggerMessageNotificationMessage>(propertyName, DelegateCache.MessageFactory ??= GetSelmelixTriggerMessageNotificationMessage);

      /// <summary>
      /// Here element itself is treated as the array, and each item is turned into the record with
      /// the same cached factory.
      /// </summary>
      [MethodImpl(MethodImplOptions.AggressiveInlining)]
      public static IReadOnlyList<SelmelixTriggerMessageNotificationMessage> GetSelmelixTriggerMessageNotificationMessageArray(this JsonElement element)
        => element.GetObjectArray<SelmelixTriggerMessageNotificationMessage>(DelegateCache.MessageFactory ??= GetSelmelixTriggerMessageNotificationMessage);

      /// <summary>
      /// Reads the array from the named property and turns each item into the record with the
      /// shared factory.
      /// </summary>
      [MethodImpl(MethodImplOptions.AggressiveInlining)]
      public static IReadOnlyList<SelmelixTriggerMessageNotificationMessage> GetSelmelixTriggerMessageNotificationMessageArray(this JsonElement element, string propertyName)
        => element.GetObjectArray(propertyName, DelegateCache.MessageFactory ??= GetSelmelixTriggerMessageNotificationMessage);

      /// <summary>
      /// This array variant goes through TryGetObjectArray, and its result type is a nullable list.
      /// </summary>
      [MethodImpl(MethodImplOptions.AggressiveInlining)]
      public static IReadOnlyList<SelmelixTriggerMessageNotificationMessage>? TryGetSelmelixTriggerMessageNotificationMessageArray(this JsonElement element, string propertyName)
        => element.TryGetObjectArray(propertyName, DelegateCache.MessageFactory ??= GetSelmelixTriggerMessageNotificationMessage);
      
      /// <summary>
      /// The ??= in each method creates the method-group delegate only while the field is still
      /// null. Later calls reuse that one instance instead of building a new delegate on every
      /// call, and all six methods share the field.
      /// </summary>
      private static class DelegateCache
      {
            public static Func<JsonElement, SelmelixTriggerMessageNotificationMessage>? MessageFactory;
      }
}

/// <summary>
/// XmlSerializer generated type for SelmelixTriggerMessageNotificationMessage.
/// </summary>
public static class SelmelixTriggerMessageNotificationMessageXmlSerializer
{
      /// <summary>
      /// A null defaultPrefix becomes "ns". A null nsmgr is replaced by a manager from
      /// DefaultNamespaceManager that maps "ns" to the namespace URI; passing either value
      /// explicitly overrides the default.
      /// </summary>
      [MethodImpl(MethodImplOptions.AggressiveInlining)]
      public static SelmelixTriggerMessageNotificationMessage GetSelmelixTriggerMessageNotificationMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => new SelmelixTriggerMessageNotificationMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

      /// <summary>
      /// Reads the named child through GetObjectFromElement with the same prefix and manager
      /// defaults. The factory is passed as a method group, so no cache is involved.
      /// </summary>
      [MethodImpl(MethodImplOptions.AggressiveInlining)]
      public static SelmelixTriggerMessageNotificationMessage GetSelmelixTriggerMessageNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixTriggerMessageNotificationMessageFromElement);
      
      /// <summary>
      /// Like the named-child getter, but it goes through TryGetObjectFromElement, and its result
      /// type is nullable.
      /// </summary>
      [MethodImpl(MethodImplOptions.AggressiveInlining)]
      public static SelmelixTriggerMessageNotificationMessage? TryGetSelmelixTriggerMessageNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixTriggerMessageNotificationMessageFromElement);
      
      /// <summary>
      /// Builds the list from the children read under propertyName, and each one is turned into the
      /// record through the first method of this class.
      /// </summary>
      [MethodImpl(MethodImplOptions.AggressiveInlining)]
      public static IReadOnlyList<SelmelixTriggerMessageNotificationMessage> GetSelmelixTriggerMessageNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixTriggerMessageNotificationMessageFromElement);
      
      /// <summary>
      /// Array variant that goes through TryGetObjectArrayFromElement; its result type is a
      /// nullable list.
      /// </summary>
      [MethodImpl(MethodImplOptions.AggressiveInlining)]
      public static IReadOnlyList<SelmelixTriggerMessageNotificationMessage>? TryGetSelmelixTriggerMessageNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixTriggerMessageNotificationMessageFromElement);
}

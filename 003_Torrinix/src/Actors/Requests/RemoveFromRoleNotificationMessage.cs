/*
 * Converts remove-from-role notification messages, and their request messages, to and from JSON
 * and XML in the IEEE 2030.5 namespace. The notification record holds a request, a response and a
 * target actor id. Its fields are read and written by the base NotificationMessage. The record
 * itself adds only its XML wrapper element and a fixed request-type string. Static extension
 * classes route a JsonElement or XmlElement to the record's internal constructors. Each class has
 * one direct single-element reader and overloads that pass that reader as a delegate to shared
 * helpers, together with a property name or for arrays.
 */
using System;
using System.Text.Json;
using System.Threading.Tasks;
using System.Xml;
using System.Text.Json.Serialization;
using System.Xml.Serialization;
using Torrinix.Messaging;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Requests
{
   /// <summary>
   /// Every overload here replaces a null prefix with "ns". It replaces a null namespace manager
   /// with one built from the element for prefix "ns" and the 2030.5 URI, so callers may omit both.
   /// </summary>
   public static class RemoveFromRoleRequestMessageXmlSerializer
   {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
      public static RemoveFromRoleRequestMessage GetRemoveFromRoleRequestMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
      {
         // The right side of ?? runs only when the left side is null. For example, passing a
         // manager skips DefaultNamespaceManager, while passing neither argument constructs the
         // message with "ns" and a freshly built manager.
         return new RemoveFromRoleRequestMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
      public static RemoveFromRoleRequestMessage GetRemoveFromRoleRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
      {
         // The one-argument reader above is handed over as a method group. The prefix and manager
         // resolved here are passed with it, so the named child is read with the same namespace
         // settings.
         return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetRemoveFromRoleRequestMessageFromElement);
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
      public static RemoveFromRoleRequestMessage TryGetRemoveFromRoleRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
      {
         // This differs from the overload above only by calling TryGetObjectFromElement, so how an
         // absent child is reported is decided by that helper.
         return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetRemoveFromRoleRequestMessageFromElement);
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
      public static System.Collections.Generic.IReadOnlyList<RemoveFromRoleRequestMessage> GetRemoveFromRoleRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
      {
         // The array forms reuse the same single-element reader and return an IReadOnlyList built
         // by the shared helper.
         return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetRemoveFromRoleRequestMessageFromElement);
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
      public static System.Collections.Generic.IReadOnlyList<RemoveFromRoleRequestMessage> TryGetRemoveFromRoleRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
      {
         return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetRemoveFromRoleRequestMessageFromElement);
      }
   }

   /// <summary>
   /// The namespace and type name declared here are the same ones ToXmlAsync writes by hand, so the
   /// type metadata and the emitted element carry the same identity.
   /// </summary>
   [XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "RemoveFromRoleNotificationMessage")]
   public sealed record RemoveFromRoleNotificationMessage : NotificationMessage
   {
      /// <summary>
      /// All three values go straight to the base constructor, and this record applies no checks of
      /// its own.
      /// </summary>
      public RemoveFromRoleNotificationMessage(IRemoveFromRoleRequestMessage request, IResponseMessage response, Guid targetActorId) :
         base(request, response, targetActorId) { }

      /// <summary>
      /// This constructor is internal, so code outside the assembly builds instances from JSON
      /// through the extension methods in RemoveFromRoleNotificationMessageJsonSerializer.
      /// </summary>
      internal RemoveFromRoleNotificationMessage(JsonElement json) :
         base(json) { }

      internal RemoveFromRoleNotificationMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) :
         base(xmlElement, defaultPrefix, nsmgr) { }

      /// <summary>
      /// This override only delegates, so the JSON output is exactly the base layout.
      /// </summary>
      public override void ToJson(Utf8JsonWriter writer)
      {
         base.ToJson(writer);
      }

      public override async ValueTask ToXmlAsync(XmlWriter writer)
      {
         // A null prefix leaves prefix choice to the writer. The local name and namespace must
         // stay equal to those in the XmlType attribute.
         await writer.WriteStartElementAsync(null, "RemoveFromRoleNotificationMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
         // Attributes must be written before any child content, because an XmlWriter cannot add
         // attributes once element content has started. Swapping this call with the next one would
         // throw InvalidOperationException.
         await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
         await WriteXmlElementsAsync(writer).ConfigureAwait(false);
         await writer.WriteEndElementAsync().ConfigureAwait(false);
      }

      /// <summary>
      /// The value is the same constant for every instance. Both attributes name it "_rt" in JSON
      /// and in XML.
      /// </summary>
      [JsonPropertyName("_rt")]
      [XmlElement("_rt")]
      public override string RequestType => "Actors/Requests/RemoveFromRole";
   }

   /// <summary>
   /// One overload builds the message directly from the element. The others pass that overload as a
   /// delegate to the GetObject, TryGetObject, GetObjectArray and TryGetObjectArray helpers.
   /// </summary>
   public static class RemoveFromRoleNotificationMessageJsonSerializer
   {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
      public static RemoveFromRoleNotificationMessage GetRemoveFromRoleNotificationMessage(this JsonElement element)
      {
         return new RemoveFromRoleNotificationMessage(element);
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
      public static RemoveFromRoleNotificationMessage GetRemoveFromRoleNotificationMessage(this JsonElement element, string propertyName)
      {
         // The property name and the single-element reader are handed to GetObject, which decides
         // how the named property is located.
         return element.GetObject(propertyName, GetRemoveFromRoleNotificationMessage);
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
      public static RemoveFromRoleNotificationMessage TryGetRemoveFromRoleNotificationMessage(this JsonElement element, string propertyName)
      {
         // The only difference from the overload above is the call to TryGetObject, so
         // missing-property behavior belongs to that helper.
         return element.TryGetObject(propertyName, GetRemoveFromRoleNotificationMessage);
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
      public static System.Collections.Generic.IReadOnlyList<RemoveFromRoleNotificationMessage> GetRemoveFromRoleNotificationMessageArray(this JsonElement element)
      {
         // No property name is given here, so the element passed in is exactly what GetObjectArray
         // receives.
         return element.GetObjectArray(GetRemoveFromRoleNotificationMessage);
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
      public static System.Collections.Generic.IReadOnlyList<RemoveFromRoleNotificationMessage> GetRemoveFromRoleNotificationMessageArray(this JsonElement element, string propertyName)
      {
         return element.GetObjectArray(propertyName, GetRemoveFromRoleNotificationMessage);
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
      public static System.Collections.Generic.IReadOnlyList<RemoveFromRoleNotificationMessage> TryGetRemoveFromRoleNotificationMessageArray(this JsonElement element, string propertyName)
      {
         return element.TryGetObjectArray(propertyName, GetRemoveFromRoleNotificationMessage);
      }
   }

   /// <summary>
   /// This class mirrors the request XML reader, with the same "ns" prefix default and the same
   /// namespace-manager default, but it builds notification messages.
   /// </summary>
   public static class RemoveFromRoleNotificationMessageXmlSerializer
   {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
      public static RemoveFromRoleNotificationMessage GetRemoveFromRoleNotificationMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
      {
         // For example, a call with no optional arguments constructs the message with prefix "ns"
         // and a manager built from the element for "ns" and the 2030.5 URI.
         return new RemoveFromRoleNotificationMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
      public static RemoveFromRoleNotificationMessage GetRemoveFromRoleNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
      {
         // The resolved prefix and manager are passed with the single-element reader, so the named
         // child is parsed under the same namespace settings.
         return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetRemoveFromRoleNotificationMessageFromElement);
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
      public static RemoveFromRoleNotificationMessage TryGetRemoveFromRoleNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
      {
         return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetRemoveFromRoleNotificationMessageFromElement);
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
      public static System.Collections.Generic.IReadOnlyList<RemoveFromRoleNotificationMessage> GetRemoveFromRoleNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
      {
         // Each item of the returned list is produced by
         // GetRemoveFromRoleNotificationMessageFromElement, applied through
         // GetObjectArrayFromElement.
         return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetRemoveFromRoleNotificationMessageFromElement);
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
      public static System.Collections.Generic.IReadOnlyList<RemoveFromRoleNotificationMessage> TryGetRemoveFromRoleNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
      {
         // This is the same as the array overload above, except that TryGetObjectArrayFromElement
         // decides the result when the named element is absent.
         return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetRemoveFromRoleNotificationMessageFromElement);
      }
   }
}

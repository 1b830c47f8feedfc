/*
 * Turns JSON and XML elements into SelmelixTriggerMessageRequestMessage records through that
 * type's JsonElement and XmlElement constructors. The JSON helpers cover a direct element, a named
 * property and arrays, and each passes one lazily cached factory delegate to the
 * Torrinix.Text.Json helpers. The XML helpers fill in the prefix "ns" and a namespace manager
 * derived from the element when the caller passes null. The named-child and array helpers then
 * call the XmlElement-based factory for each element.
 */
using Torrinix.Actors.Requests;
using Torrinix.Messaging;
using System.Runtime.CompilerServices;
using System;
using System.Text.Json.Serialization;
using Torrinix.Text.Json;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Graph;
using System.Collections.Generic;
using System.Text.Json;

#nullable enable

namespace Torrinix.Actors.Devices.Selmelix.Protocol.Requests;

/// <summary>
/// JsonSerializer generated type for SelmelixTriggerMessageRequestMessage.
/// </summary>
public static class SelmelixTriggerMessageRequestMessageJsonSerializer
{
      /// <summary>
      /// Calls the record's JsonElement constructor directly, and the other methods in this class
      /// use it as their factory.
      /// </summary>
      [MethodImpl(MethodImplOptions.AggressiveInlining)]
      public static SelmelixTriggerMessageRequestMessage GetSelmelixTriggerMessageRequestMessage(this JsonElement element)
        => new SelmelixTriggerMessageRequestMessage(element);

      /// <summary>
      /// Reads the named property through GetObject, and the record is built with the factory
      /// stored in DelegateCache.
      /// </summary>
      [MethodImpl(MethodImplOptions.AggressiveInlining)]
      public static SelmelixTriggerMessageRequestMessage GetSelmelixTriggerMessageRequestMessage(this JsonElement element, string propertyName)
        => element.GetObject<SelmelixTriggerMessageRequestMessage>(propertyName, DelegateCache.MessageFactory ??= GetSelmelixTriggerMessageRequestMessage);
      
      /// <summary>
      /// Like the named-property getter, but it goes through TryGetObject, and its result type is
      /// nullable.
      /// </summary>
      [MethodImpl(MethodImplOptions.AggressiveInlining)]
      public static SelmelixTriggerMessageRequestMessage? TryGetSelmelixTriggerMessageRequestMessage(this JsonElement element, string propertyName)
        => element.TryGetObject<SelmelixTriggerMessageRequestMessage>(propertyName, DelegateCache.MessageFactory ??= GetSelmelixTriggerMessageRequestMessage);

      /// <summary>
      /// Treats element itself as the array and turns each item into a request message with the
      /// cached factory.
      /// </summary>
      [MethodImpl(MethodImplOptions.AggressiveInlining)]
      public static IReadOnlyList<SelmelixTriggerMessageRequestMessage> GetSelmelixTriggerMessageRequestMessageArray(this JsonElement element)
        => element.GetObjectArray<SelmelixTriggerMessageRequestMessage>(DelegateCache.MessageFactory ??= GetSelmelixTriggerMessageRequestMessage);

      /// <summary>
      /// Reads the array stored under propertyName and builds each item with the shared factory.
      /// </summary>
      [MethodImpl(MethodImplOptions.AggressiveInlining)]
      public static IReadOnlyList<SelmelixTriggerMessageRequestMessage> GetSelmelixTriggerMessageRequestMessageArray(this JsonElement element, string propertyName)
        => element.GetObjectArray(propertyName, DelegateCache.MessageFactory ??= GetSelmelixTriggerMessageRequestMessage);

      /// <summary>
      /// Array variant that goes through TryGetObjectArray; its result type is a nullable list.
      /// </summary>
      [MethodImpl(MethodImplOptions.AggressiveInlining)]
      public static IReadOnlyList<SelmelixTriggerMessageRequestMessage>? TryGetSelmelixTriggerMessageRequestMessageArray(this JsonElement element, string propertyName)
        => element.TryGetObjectArray(propertyName, DelegateCache.MessageFactory ??= GetSelmelixTriggerMessageRequestMessage);
      
      /// <summary>
      /// MessageFactory starts as null. The first call that evaluates ??= stores the method-group
      /// delegate, and every later call reuses it instead of creating a new one.
      /// </summary>
      private static class DelegateCache
      {
            public static Func<JsonElement, SelmelixTriggerMessageRequestMessage>? MessageFactory;
      }
}

/// <summary>
/// XmlSerializer generated type for SelmelixTriggerMessageRequestMessage.
/// </summary>
public static class SelmelixTriggerMessageRequestMessageXmlSerializer
{
      /// <summary>
      /// When defaultPrefix is null it becomes "ns", and when nsmgr is null a manager mapping "ns"
      /// to the namespace URI is built from the element. The results go to the record's XML
      /// constructor.
      /// </summary>
      [MethodImpl(MethodImplOptions.AggressiveInlining)]
      public static SelmelixTriggerMessageRequestMessage GetSelmelixTriggerMessageRequestMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => new SelmelixTriggerMessageRequestMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

      /// <summary>
      /// Reads the named child through GetObjectFromElement with the same defaults. The factory
      /// passed here is the method above as a method group, with no delegate cache.
      /// </summary>
      [MethodImpl(MethodImplOptions.AggressiveInlining)]
      public static SelmelixTriggerMessageRequestMessage GetSelmelixTriggerMessageRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixTriggerMessageRequestMessageFromElement);
      
      /// <summary>
      /// Like the named-child getter, but it goes through TryGetObjectFromElement, and its result
      /// type is nullable.
      /// </summary>
      [MethodImpl(MethodImplOptions.AggressiveInlining)]
      public static SelmelixTriggerMessageRequestMessage? TryGetSelmelixTriggerMessageRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixTriggerMessageRequestMessageFromElement);
      
      /// <summary>
      /// Builds the list from the children under propertyName, and each child is turned into a
      /// request message by the element-based factory.
      /// </summary>
      [MethodImpl(MethodImplOptions.AggressiveInlining)]
      public static IReadOnlyList<SelmelixTriggerMessageRequestMessage> GetSelmelixTriggerMessageRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixTriggerMessageRequestMessageFromElement);
      
      /// <summary>
      /// Array variant that goes through TryGetObjectArrayFromElement; its result type is a
      /// nullable list.
      /// </summary>
      [MethodImpl(MethodImplOptions.AggressiveInlining)]
      public static IReadOnlyList<SelmelixTriggerMessageRequestMessage>? TryGetSelmelixTriggerMessageRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixTriggerMessageRequestMessageFromElement);
}

/*
 * Provides JSON and XML extension readers for SelmelixHesApplicationRequestMessage, on the same
 * pattern as the notification readers. Every reader ends in one of the record's two reading
 * constructors, one taking a JsonElement and one taking an XmlElement with a prefix and a
 * namespace manager. The overloads that take propertyName, and the array forms, pass the
 * single-element reader as a delegate to shared helpers in Torrinix.Text.Json and Torrinix.Graph,
 * which find the named value or list. On the XML side, a missing prefix becomes "ns" and a missing
 * namespace manager becomes one that binds "ns" to the 2030.5 namespace.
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
/// JSON readers; each overload reduces to the JsonElement constructor.
/// </summary>
public static class SelmelixHesApplicationRequestMessageJsonSerializer
{
   [MethodImpl( MethodImplOptions.AggressiveInlining )]
   public static SelmelixHesApplicationRequestMessage? GetSelmelixHesApplicationRequestMessage( this JsonElement element )
   {
      // Always constructs an instance, even though the declared return type is nullable.
      return new SelmelixHesApplicationRequestMessage( element );
   }

   [MethodImpl( MethodImplOptions.AggressiveInlining )]
   public static SelmelixHesApplicationRequestMessage? GetSelmelixHesApplicationRequestMessage( this JsonElement element, string propertyName )
   {
      // Passes the one-argument overload as the converter for the value stored under propertyName.
      return element.GetObject( propertyName, GetSelmelixHesApplicationRequestMessage );
   }

   [MethodImpl( MethodImplOptions.AggressiveInlining )]
   public static SelmelixHesApplicationRequestMessage? TryGetSelmelixHesApplicationRequestMessage( this JsonElement element, string propertyName )
   {
      // Same converter, routed through TryGetObject rather than GetObject.
      return element.TryGetObject( propertyName, GetSelmelixHesApplicationRequestMessage );
   }

   [MethodImpl( MethodImplOptions.AggressiveInlining )]
   public static IReadOnlyList<SelmelixHesApplicationRequestMessage>? GetSelmelixHesApplicationRequestMessageArray( this JsonElement element )
   {
      // Converts each item of the array in element.
      return element.GetObjectArray( GetSelmelixHesApplicationRequestMessage );
   }

   [MethodImpl( MethodImplOptions.AggressiveInlining )]
   public static IReadOnlyList<SelmelixHesApplicationRequestMessage>? GetSelmelixHesApplicationRequestMessageArray( this JsonElement element, string propertyName )
   {
      // Converts each item of the array found under propertyName.
      return element.GetObjectArray( propertyName, GetSelmelixHesApplicationRequestMessage );
   }

   [MethodImpl( MethodImplOptions.AggressiveInlining )]
   public static IReadOnlyList<SelmelixHesApplicationRequestMessage>? TryGetSelmelixHesApplicationRequestMessageArray( this JsonElement element, string propertyName )
   {
      // The Try form of the named array reader.
      return element.TryGetObjectArray( propertyName, GetSelmelixHesApplicationRequestMessage );
   }
}

/// <summary>
/// XML readers; every overload resolves the prefix and the namespace manager before anything else.
/// </summary>
public static class SelmelixHesApplicationRequestMessageXmlSerializer
{
   [MethodImpl( MethodImplOptions.AggressiveInlining )]
   public static SelmelixHesApplicationRequestMessage GetSelmelixHesApplicationRequestMessageFromElement( this XmlElement xmlElement,
                                                                                                      string? defaultPrefix = default,
                                                                                                      XmlNamespaceManager? nsmgr = default )
   {
      // A null prefix becomes "ns", and a null namespace manager is replaced by one that maps "ns"
      // to the 2030.5 namespace, so the prefix handed to the constructor always resolves.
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
      // The defaults are computed once, and the helper passes them on together with the
      // single-element reader for the child named propertyName.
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
      // Same defaults; the lookup goes through TryGetObjectFromElement.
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
      // Every element in the list is read with the same prefix and namespace manager.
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
      // The Try form of the list reader, with the same defaults.
      return xmlElement.TryGetObjectArrayFromElement( propertyName,
                                                       defaultPrefix ?? "ns",
                                                       nsmgr ?? xmlElement.DefaultNamespaceManager( "ns", "urn:ieee:std:2030.5:ns" ),
                                                       GetSelmelixHesApplicationRequestMessageFromElement );
   }
}

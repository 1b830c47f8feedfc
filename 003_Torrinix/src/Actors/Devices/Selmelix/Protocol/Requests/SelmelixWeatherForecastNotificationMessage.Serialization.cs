/*
 * Provides extension methods that read SelmelixWeatherForecastNotificationMessage instances from
 * JSON elements and XML elements, either singly or as lists. Each method only supplies a static
 * factory that calls one of the message's JSON or XML constructors. Looking up the named property
 * or array is left to the shared Get/TryGet helpers. When the caller passes none, the XML methods
 * fill in the prefix "ns" and a namespace manager for urn:ieee:std:2030.5:ns.
 */
using System.Xml;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Text.Json;
using System.Runtime.CompilerServices;
using Torrinix.Text.Json;
using Torrinix.Actors.Devices.Selmelix.Protocol.Requests;
using System.Xml.Schema;
using System.Text.Json.Serialization;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.Requests;


/// <summary>
/// JSON readers. The static lambdas capture no state and only call the message's JSON constructor.
/// </summary>
public static class SelmelixWeatherForecastNotificationMessageJsonSerializer
{

    /// <summary>
    /// Uses the element itself as the message, without looking up a property.
    /// </summary>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static SelmelixWeatherForecastNotificationMessage GetSelmelixWeatherForecastNotificationMessage(this JsonElement element) => new SelmelixWeatherForecastNotificationMessage(element);

    /// <summary>
    /// Reads the named property through GetObject and builds the message from its value.
    /// </summary>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static SelmelixWeatherForecastNotificationMessage GetSelmelixWeatherForecastNotificationMessage(this JsonElement element, string propertyName) => 
          element.GetObject(propertyName, static element => new SelmelixWeatherForecastNotificationMessage(element));

    /// <summary>
    /// Routes through TryGetObject instead; the factory is the same as in the Get form.
    /// </summary>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static SelmelixWeatherForecastNotificationMessage TryGetSelmelixWeatherForecastNotificationMessage(this JsonElement element, string propertyName) => 
          element.TryGetObject(propertyName, static element => new SelmelixWeatherForecastNotificationMessage(element));


    /// <summary>
    /// Treats the element itself as the array and builds one message per item.
    /// </summary>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static IReadOnlyList<SelmelixWeatherForecastNotificationMessage> GetSelmelixWeatherForecastNotificationMessageArray(this JsonElement element) => 
    element.GetObjectArray(static element => new SelmelixWeatherForecastNotificationMessage(element));

    /// <summary>
    /// Looks up propertyName first, then builds one message per array item.
    /// </summary>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static IReadOnlyList<SelmelixWeatherForecastNotificationMessage> GetSelmelixWeatherForecastNotificationMessageArray( this JsonElement element, string propertyName ) => 
        element.GetObjectArray( propertyName, static element => new SelmelixWeatherForecastNotificationMessage( element ) );

    /// <summary>
    /// TryGetObjectArray variant of the named-array reader, with the same factory.
    /// </summary>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static IReadOnlyList<SelmelixWeatherForecastNotificationMessage> TryGetSelmelixWeatherForecastNotificationMessageArray( this JsonElement element, string propertyName ) => 
    element.TryGetObjectArray( propertyName, static element => new SelmelixWeatherForecastNotificationMessage( element ) );
}

/// <summary>
/// XML readers. Each method resolves defaultPrefix to "ns" and nsmgr through
/// DefaultNamespaceManager before using either.
/// </summary>
public static class SelmelixWeatherForecastNotificationMessageXmlSerializer
{

    /// <summary>
    /// Builds from xmlElement itself. With no optional arguments, the constructor receives "ns" and
    /// a manager made for "ns" and urn:ieee:std:2030.5:ns.
    /// </summary>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static SelmelixWeatherForecastNotificationMessage GetSelmelixWeatherForecastNotificationMessageFromElement( this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => new SelmelixWeatherForecastNotificationMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager( "ns", "urn:ieee:std:2030.5:ns" ));

    /// <summary>
    /// Resolves the defaults once and passes them to GetObjectFromElement, which hands them back to
    /// the static factory as arguments.
    /// </summary>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static SelmelixWeatherForecastNotificationMessage GetSelmelixWeatherForecastNotificationMessageFromElement( this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null ) => 
          xmlElement.GetObjectFromElement( propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager( "ns", "urn:ieee:std:2030.5:ns" ), static ( element, defaultPrefix, nsmgr ) => new SelmelixWeatherForecastNotificationMessage(element, defaultPrefix, nsmgr));

    /// <summary>
    /// Same default resolution and factory, routed through TryGetObjectFromElement.
    /// </summary>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static SelmelixWeatherForecastNotificationMessage TryGetSelmelixWeatherForecastNotificationMessageFromElement( this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null ) => 
          xmlElement.TryGetObjectFromElement( propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager( "ns", "urn:ieee:std:2030.5:ns" ), static ( element, defaultPrefix, nsmgr ) => new SelmelixWeatherForecastNotificationMessage(element, defaultPrefix, nsmgr));
    
    /// <summary>
    /// Builds one message per element found for propertyName, and every item shares the same
    /// resolved prefix and manager.
    /// </summary>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static IReadOnlyList<SelmelixWeatherForecastNotificationMessage> GetSelmelixWeatherForecastNotificationMessageArrayFromElement( this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null ) => 
          xmlElement.GetObjectArrayFromElement( propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager( "ns", "urn:ieee:std:2030.5:ns" ), static ( element, defaultPrefix, nsmgr ) => new SelmelixWeatherForecastNotificationMessage(element, defaultPrefix, nsmgr));

    /// <summary>
    /// TryGetObjectArrayFromElement variant with the same defaults and factory as the Get form.
    /// </summary>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static IReadOnlyList<SelmelixWeatherForecastNotificationMessage> TryGetSelmelixWeatherForecastNotificationMessageArrayFromElement( this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null ) => 
          xmlElement.TryGetObjectArrayFromElement( propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager( "ns", "urn:ieee:std:2030.5:ns" ), static ( element, defaultPrefix, nsmgr ) => new SelmelixWeatherForecastNotificationMessage(element, defaultPrefix, nsmgr));
}

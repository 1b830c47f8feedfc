/*
 * Extension methods that read UpdateHesAppInstallationNotificationMessage from XML elements,
 * either directly, from a named child, or as a list. Each method replaces a null prefix with "ns"
 * and a null namespace manager with one that binds "ns" to the 2030.5 namespace. The named-child
 * and list forms pass the direct reader as their callback, so every element is built through the
 * same constructor call with the same prefix and manager.
 */
using Torrinix.Actors.Requests;
using Torrinix.Graph;
using Torrinix.Messaging;
using Torrinix.Text.Json;
using Microsoft.Extensions.DependencyInjection;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix.Requests;

public static class UpdateHesAppInstallationNotificationMessageXmlSerializer
{
    /// <summary>
    /// Builds the message from this element itself; the constructor receives a prefix and manager
    /// that are never null.
    /// </summary>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static UpdateHesAppInstallationNotificationMessage GetUpdateHesAppInstallationNotificationMessageFromElement( this XmlElement xmlElement, string?
        defaultPrefix = null, XmlNamespaceManager? nsmgr = null ) =>
        new(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager( "ns", "urn:ieee:std:2030.5:ns" ));

    /// <summary>
    /// Reads the child named by propertyName and parses it with the direct reader above.
    /// </summary>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static UpdateHesAppInstallationNotificationMessage GetUpdateHesAppInstallationNotificationMessageFromElement( this XmlElement xmlElement, string
        propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null ) =>
        xmlElement.GetObjectFromElement( propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager( "ns", "urn:ieee:std:2030.5:ns" ), GetUpdateHesAppInstallationNotificationMessageFromElement );

    /// <summary>
    /// Same child lookup as the previous method, but the result is nullable and the caller must
    /// handle null.
    /// </summary>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static UpdateHesAppInstallationNotificationMessage? TryGetUpdateHesAppInstallationNotificationMessageFromElement( this XmlElement xmlElement, string
        propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null ) =>
        xmlElement.TryGetObjectFromElement( propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager( "ns", "urn:ieee:std:2030.5:ns" ), GetUpdateHesAppInstallationNotificationMessageFromElement );

    /// <summary>
    /// Each item in the named list is parsed by the direct reader with one shared prefix and
    /// manager.
    /// </summary>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static IReadOnlyList<UpdateHesAppInstallationNotificationMessage> GetUpdateHesAppInstallationNotificationMessageArrayFromElement( this XmlElement
        xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null ) =>
        xmlElement
           .GetObjectArrayFromElement( propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager( "ns", "urn:ieee:std:2030.5:ns" ), GetUpdateHesAppInstallationNotificationMessageFromElement );

    /// <summary>
    /// Uses the Try list helper with the same callback and defaults as the method above.
    /// </summary>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static IReadOnlyList<UpdateHesAppInstallationNotificationMessage> TryGetUpdateHesAppInstallationNotificationMessageArrayFromElement( this
        XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null ) =>
        xmlElement
           .TryGetObjectArrayFromElement( propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager( "ns", "urn:ieee:std:2030.5:ns" ), GetUpdateHesAppInstallationNotificationMessageFromElement );
}

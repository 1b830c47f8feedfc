/*
 * Provides XmlElement extension methods that decode UpdateB2CUserProfileNotificationMessage. They
 * read either the element itself through its XML constructor, or a named child or array through
 * the Torrinix XML helpers with the single-element method as the converter. A missing prefix
 * defaults to "ns", and a missing namespace manager to one built by DefaultNamespaceManager for
 * urn:ieee:std:2030.5:ns.
 */
using System.Collections.Immutable;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Messaging;

namespace Torrinix.Principals.ServicePrincipals.Requests;

public static class UpdateB2CUserProfileNotificationMessageXmlSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UpdateB2CUserProfileNotificationMessage GetUpdateB2CUserProfileNotificationMessageFromElement(this XmlElement xmlElement, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
    {
        // The target-typed new calls the (XmlElement, string, XmlNamespaceManager) constructor; a
        // custom defaultPrefix passed without nsmgr is still paired with a manager built for "ns".
        return new(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
    }
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UpdateB2CUserProfileNotificationMessage GetUpdateB2CUserProfileNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
    {
        return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetUpdateB2CUserProfileNotificationMessageFromElement);
    }
    /// <summary>
    /// No nullable context is enabled in this file, so the Try results carry no "?" marker and look
    /// the same to the compiler as the Get results, even though they come from
    /// TryGetObjectFromElement.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UpdateB2CUserProfileNotificationMessage TryGetUpdateB2CUserProfileNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
    {
        return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetUpdateB2CUserProfileNotificationMessageFromElement);
    }
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UpdateB2CUserProfileNotificationMessage> GetUpdateB2CUserProfileNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
    {
        return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetUpdateB2CUserProfileNotificationMessageFromElement);
    }
    /// <summary>
    /// Differs from GetUpdateB2CUserProfileNotificationMessageArrayFromElement only in calling
    /// TryGetObjectArrayFromElement.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UpdateB2CUserProfileNotificationMessage> TryGetUpdateB2CUserProfileNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
    {
        return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetUpdateB2CUserProfileNotificationMessageFromElement);
    }
}

/*
 * Extension methods on XmlElement that build ApplicationSynchronizationNotificationMessage values
 * from the element, from a named child, or as read-only lists. Before delegating, each overload
 * replaces a null defaultPrefix with "ns" and a null nsmgr with
 * xmlElement.DefaultNamespaceManager(). The first overload calls the type's XML constructor with
 * these resolved values. The other overloads pass the first overload as the callback to
 * GetObjectFromElement, TryGetObjectFromElement, GetObjectArrayFromElement or
 * TryGetObjectArrayFromElement.
 */
#nullable enable
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Principals.ServicePrincipals.Requests;

public static class ApplicationSynchronizationNotificationMessageXmlSerializer
{
    /// <summary>
    /// For example, a call with just the element reaches the constructor as (element, "ns",
    /// element.DefaultNamespaceManager()). Passing prefix "p" with no manager yields (element, "p",
    /// element.DefaultNamespaceManager()).
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static global::Torrinix.Principals.ServicePrincipals.Requests.ApplicationSynchronizationNotificationMessage GetApplicationSynchronizationNotificationMessageFromElement(this System.Xml.XmlElement xmlElement, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null)
        => new global::Torrinix.Principals.ServicePrincipals.Requests.ApplicationSynchronizationNotificationMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager());

    /// <summary>
    /// The fallbacks are applied before the helper runs, so GetObjectFromElement never sees a null
    /// prefix or manager, whatever the caller omits.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static global::Torrinix.Principals.ServicePrincipals.Requests.ApplicationSynchronizationNotificationMessage GetApplicationSynchronizationNotificationMessageFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetApplicationSynchronizationNotificationMessageFromElement);

    /// <summary>
    /// This differs from the overload above only in calling TryGetObjectFromElement, and it uses
    /// the same defaults and the same callback.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static global::Torrinix.Principals.ServicePrincipals.Requests.ApplicationSynchronizationNotificationMessage TryGetApplicationSynchronizationNotificationMessageFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetApplicationSynchronizationNotificationMessageFromElement);

    /// <summary>
    /// No overload here reads the element itself as a list, so every array read needs a
    /// propertyName.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<global::Torrinix.Principals.ServicePrincipals.Requests.ApplicationSynchronizationNotificationMessage> GetApplicationSynchronizationNotificationMessageArrayFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetApplicationSynchronizationNotificationMessageFromElement);

    /// <summary>
    /// This is the Try twin of the array reader. It keeps the "ns" and DefaultNamespaceManager
    /// fallbacks and builds each item through the first overload.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<global::Torrinix.Principals.ServicePrincipals.Requests.ApplicationSynchronizationNotificationMessage> TryGetApplicationSynchronizationNotificationMessageArrayFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetApplicationSynchronizationNotificationMessageFromElement);
}

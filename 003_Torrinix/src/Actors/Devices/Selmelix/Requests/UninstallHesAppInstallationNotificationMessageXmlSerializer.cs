/*
 * Extension methods that read UninstallHesAppInstallationNotificationMessage values out of an
 * XmlElement. The first method builds the message through its (XmlElement, string,
 * XmlNamespaceManager) constructor. The rest resolve missing prefix and namespace-manager
 * arguments, then give that method as the converter to the GetObjectFromElement,
 * TryGetObjectFromElement, GetObjectArrayFromElement or TryGetObjectArrayFromElement helpers.
 */
namespace Torrinix.Actors.Devices.Selmelix.Requests;

using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

/// <summary>
/// Nothing in this class is specific to uninstalling; each method only maps its arguments and
/// delegates.
/// </summary>
public static class UninstallHesAppInstallationNotificationMessageXmlSerializer
{
    #region methods
    /// <summary>
    /// A null prefix falls back to "ns" and a null namespace manager to the
    /// element's default one, so callers can omit both.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UninstallHesAppInstallationNotificationMessage GetUninstallHesAppInstallationNotificationMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default) => new(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager());

    /// <summary>
    /// propertyName selects a child of xmlElement. The "ns" fallback is applied here and again in
    /// the single-element overload, where the value arriving is already non-null.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UninstallHesAppInstallationNotificationMessage GetUninstallHesAppInstallationNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default) => xmlElement.GetObjectFromElement<UninstallHesAppInstallationNotificationMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetUninstallHesAppInstallationNotificationMessageFromElement);

    /// <summary>
    /// This takes the same arguments as the named Get overload but routes them through
    /// TryGetObjectFromElement, which decides what a missing child yields.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UninstallHesAppInstallationNotificationMessage TryGetUninstallHesAppInstallationNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default) => xmlElement.TryGetObjectFromElement<UninstallHesAppInstallationNotificationMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetUninstallHesAppInstallationNotificationMessageFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UninstallHesAppInstallationNotificationMessage> GetUninstallHesAppInstallationNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default) => xmlElement.GetObjectArrayFromElement<UninstallHesAppInstallationNotificationMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetUninstallHesAppInstallationNotificationMessageFromElement);

    /// <summary>
    /// The explicit type argument used by the Get array overload is omitted here; it is inferred
    /// from the converter delegate.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UninstallHesAppInstallationNotificationMessage> TryGetUninstallHesAppInstallationNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default) => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetUninstallHesAppInstallationNotificationMessageFromElement);
    #endregion methods
}

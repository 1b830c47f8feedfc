/*
 * Reads notification messages from XML through extension methods on XmlElement. Every reader fills
 * a missing prefix with "ns" and a missing namespace manager with one built by
 * DefaultNamespaceManager that binds "ns" to urn:ieee:std:2030.5:ns. The first overload constructs
 * the message directly. The others pass a lambda to a GetObject, TryGetObject, GetObjectArray or
 * TryGetObjectArray FromElement helper, and that lambda calls back into the first overload.
 */
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.HesApplications.Requests;

/// <summary>
/// The namespace defaults here match the XmlType namespace on
/// HesApplicationInstallationResetNotificationMessage.
/// </summary>
public static class HesApplicationInstallationResetNotificationMessageXmlSerializer {
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesApplicationInstallationResetNotificationMessage GetHesApplicationInstallationResetNotificationMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) {
        // The ?? operator evaluates its right side only when nsmgr is null, so no namespace
        // manager is built when the caller supplies one.
        return new HesApplicationInstallationResetNotificationMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesApplicationInstallationResetNotificationMessage GetHesApplicationInstallationResetNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) {
        // The lambda forwards whatever prefix and manager the helper passes; if either is null,
        // the first overload applies the "ns" defaults again.
        return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), (XmlElement xmlElement1, string? defaultPrefix1, XmlNamespaceManager? nsmgr1) => GetHesApplicationInstallationResetNotificationMessageFromElement(xmlElement1, defaultPrefix1, nsmgr1));
    }

    /// <summary>
    /// Nullable-result variant of the named reader above.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesApplicationInstallationResetNotificationMessage? TryGetHesApplicationInstallationResetNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) {
        return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), (XmlElement xmlElement1, string? defaultPrefix1, XmlNamespaceManager? nsmgr1) => GetHesApplicationInstallationResetNotificationMessageFromElement(xmlElement1, defaultPrefix1, nsmgr1));
    }

    /// <summary>
    /// The helper is given propertyName and converts each element it yields with the lambda.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HesApplicationInstallationResetNotificationMessage> GetHesApplicationInstallationResetNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) {
        return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), (XmlElement xmlElement1, string? defaultPrefix1, XmlNamespaceManager? nsmgr1) => GetHesApplicationInstallationResetNotificationMessageFromElement(xmlElement1, defaultPrefix1, nsmgr1));
    }

    /// <summary>
    /// Nullable-result variant of the array reader above.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HesApplicationInstallationResetNotificationMessage>? TryGetHesApplicationInstallationResetNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) {
        return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), (XmlElement xmlElement1, string? defaultPrefix1, XmlNamespaceManager? nsmgr1) => GetHesApplicationInstallationResetNotificationMessageFromElement(xmlElement1, defaultPrefix1, nsmgr1));
    }
}

/*
 * Reads request messages from XML through extension methods on XmlElement. A null prefix becomes
 * "ns", and a null namespace manager becomes one built from the element by
 * DefaultNamespaceManager, binding "ns" to urn:ieee:std:2030.5:ns. Only the first overload calls
 * the internal XML constructor. The rest hand a lambda over it to the FromElement helpers, which
 * call back into it.
 */
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.HesApplications.Requests;

/// <summary>
/// The namespace and prefix defaults match the XmlType attribute on
/// HesApplicationInstallationResetRequestMessage.
/// </summary>
public static class HesApplicationInstallationResetRequestMessageXmlSerializer {
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesApplicationInstallationResetRequestMessage GetHesApplicationInstallationResetRequestMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) {
        // The constructor reads the inner request from the "request" child with the manager
        // resolved here; the base constructor then reads the rest.
        return new HesApplicationInstallationResetRequestMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesApplicationInstallationResetRequestMessage GetHesApplicationInstallationResetRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) {
        // If the helper passes null for the prefix or manager, the called overload resolves the
        // defaults again.
        return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), (XmlElement xmlElement1, string? defaultPrefix1, XmlNamespaceManager? nsmgr1) => GetHesApplicationInstallationResetRequestMessageFromElement(xmlElement1, defaultPrefix1, nsmgr1));
    }

    /// <summary>
    /// Same lookup as above, with a nullable result.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesApplicationInstallationResetRequestMessage? TryGetHesApplicationInstallationResetRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) {
        return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), (XmlElement xmlElement1, string? defaultPrefix1, XmlNamespaceManager? nsmgr1) => GetHesApplicationInstallationResetRequestMessageFromElement(xmlElement1, defaultPrefix1, nsmgr1));
    }

    /// <summary>
    /// Collects messages under propertyName, and the lambda converts each one into a request
    /// message.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HesApplicationInstallationResetRequestMessage> GetHesApplicationInstallationResetRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) {
        return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), (XmlElement xmlElement1, string? defaultPrefix1, XmlNamespaceManager? nsmgr1) => GetHesApplicationInstallationResetRequestMessageFromElement(xmlElement1, defaultPrefix1, nsmgr1));
    }

    /// <summary>
    /// Nullable-result form of the array reader.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HesApplicationInstallationResetRequestMessage>? TryGetHesApplicationInstallationResetRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) {
        return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), (XmlElement xmlElement1, string? defaultPrefix1, XmlNamespaceManager? nsmgr1) => GetHesApplicationInstallationResetRequestMessageFromElement(xmlElement1, defaultPrefix1, nsmgr1));
    }
}

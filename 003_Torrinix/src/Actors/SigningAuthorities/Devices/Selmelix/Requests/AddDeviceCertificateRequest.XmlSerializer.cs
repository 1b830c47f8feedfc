/*
 * Extension readers that turn an XmlElement into AddDeviceCertificateRequest values, taken from
 * the element itself, from a named child, or from a named list. Every overload fills missing
 * arguments the same way, with prefix "ns" and a namespace manager built from the element for "ns"
 * and urn:ieee:std:2030.5:ns. The child and list readers then hand the first reader to a generic
 * helper as the per-item factory.
 */
namespace Torrinix.Actors.SigningAuthorities.Devices.Selmelix.Requests;

using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;


public static class AddDeviceCertificateRequestXmlSerializer
{
    /// <summary>
    /// Calls the AddDeviceCertificateRequest constructor on the element itself. The default manager
    /// is created for "ns" whatever defaultPrefix is given.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddDeviceCertificateRequest GetAddDeviceCertificateRequestFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
		=> new AddDeviceCertificateRequest(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

    /// <summary>
    /// Resolves the prefix and manager defaults once, then locates the child named propertyName and
    /// reads it through the overload above.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddDeviceCertificateRequest GetAddDeviceCertificateRequestFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddDeviceCertificateRequestFromElement);

    /// <summary>
    /// Same lookup as the reader above, but the result is nullable, so callers must handle null.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddDeviceCertificateRequest? TryGetAddDeviceCertificateRequestFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddDeviceCertificateRequestFromElement);

    /// <summary>
    /// Reads each matching item through the single-element reader, and casts the helper's result to
    /// IReadOnlyList of this type.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddDeviceCertificateRequest> GetAddDeviceCertificateRequestArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => (IReadOnlyList<AddDeviceCertificateRequest>)xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddDeviceCertificateRequestFromElement);

    /// <summary>
    /// Nullable variant of the list reader with the same cast, so the caller may receive null
    /// instead of a list.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddDeviceCertificateRequest>? TryGetAddDeviceCertificateRequestArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => (IReadOnlyList<AddDeviceCertificateRequest>?)xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddDeviceCertificateRequestFromElement);
}

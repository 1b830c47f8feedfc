using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Applications.TorrinixApplications.Requests;

public static class CreateDeviceForSigningAuthorityRequestMessageXmlSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static CreateDeviceForSigningAuthorityRequestMessage GetCreateDeviceForSigningAuthorityRequestMessageFromElement(
        this XmlElement xmlElement,
        string? defaultPrefix = default,
        XmlNamespaceManager? nsmgr = default)
        => new (xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager());

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static CreateDeviceForSigningAuthorityRequestMessage GetCreateDeviceForSigningAuthorityRequestMessageFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = default,
        XmlNamespaceManager? nsmgr = default) =>
        xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetCreateDeviceForSigningAuthorityRequestMessageFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static CreateDeviceForSigningAuthorityRequestMessage? TryGetCreateDeviceForSigningAuthorityRequestMessageFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = default,
        XmlNamespaceManager? nsmgr = default) =>
        xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetCreateDeviceForSigningAuthorityRequestMessageFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<CreateDeviceForSigningAuthorityRequestMessage> GetCreateDeviceForSigningAuthorityRequestMessageArrayFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = default,
        XmlNamespaceManager? nsmgr = default) =>
        xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetCreateDeviceForSigningAuthorityRequestMessageFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<CreateDeviceForSigningAuthorityRequestMessage>? TryGetCreateDeviceForSigningAuthorityRequestMessageArrayFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = default,
        XmlNamespaceManager? nsmgr = default) =>
        xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetCreateDeviceForSigningAuthorityRequestMessageFromElement);
}

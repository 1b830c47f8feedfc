using System.Xml;
using System.Xml.Serialization;
using System.Collections.Concurrent;
using System.Runtime.CompilerServices;
using System.Diagnostics.CodeAnalysis;
using Torrinix.Text.Json;
using Torrinix.Messaging;
using System.Text.Json;
using System.Xml.Schema;

namespace Torrinix.Actors.Companies.Support.Requests;

#pragma warning disable

#nullable enable

/// <summary>
/// XML extension methods for ReassignSupportCompanyToSelmelixNotificationMessage. They share the
/// fallbacks of the request serializer: prefix "ns" and a manager that maps "ns" to
/// "urn:ieee:std:2030.5:ns". The nested request, however, is always read with an empty prefix by
/// the message constructor, whatever defaultPrefix is passed here.
/// </summary>
public static class ReassignSupportCompanyToSelmelixNotificationMessageXmlSerializer
{
    /// <summary>
    /// Converts the <paramref name="xmlElement"/> to a <see cref="ReassignSupportCompanyToSelmelixNotificationMessage"/>.
    /// </summary>
    /// <param name="xmlElement">The <see cref="XmlElement"/> containing the value to convert.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ReassignSupportCompanyToSelmelixNotificationMessage GetReassignSupportCompanyToSelmelixNotificationMessageFromElement(
        this XmlElement xmlElement,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null)
        => new ReassignSupportCompanyToSelmelixNotificationMessage(xmlElement!, defaultPrefix ?? "ns", nsmgr ?? xmlElement!.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

    /// <summary>
    /// Converts the <paramref name="xmlElement"/> to a <see cref="ReassignSupportCompanyToSelmelixNotificationMessage"/>.
    /// </summary>
    /// <param name="xmlElement">The <see cref="XmlElement"/> containing the value to convert.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ReassignSupportCompanyToSelmelixNotificationMessage GetReassignSupportCompanyToSelmelixNotificationMessageFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null)
        => xmlElement!.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement!.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetReassignSupportCompanyToSelmelixNotificationMessageFromElement);

    /// <summary>
    /// Converts the <paramref name="xmlElement"/> to a <see cref="ReassignSupportCompanyToSelmelixNotificationMessage"/>.
    /// </summary>
    /// <param name="xmlElement">The <see cref="XmlElement"/> containing the value to convert.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ReassignSupportCompanyToSelmelixNotificationMessage? TryGetReassignSupportCompanyToSelmelixNotificationMessageFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null)
        => xmlElement!.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement!.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetReassignSupportCompanyToSelmelixNotificationMessageFromElement);

    /// <summary>
    /// Converts the <paramref name="xmlElement"/> to an array of <see cref="ReassignSupportCompanyToSelmelixNotificationMessage"/>.
    /// </summary>
    /// <param name="xmlElement">The <see cref="XmlElement"/> containing the value to convert.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ReassignSupportCompanyToSelmelixNotificationMessage> GetReassignSupportCompanyToSelmelixNotificationMessageArrayFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null)
        => xmlElement!.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement!.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetReassignSupportCompanyToSelmelixNotificationMessageFromElement);

    /// <summary>
    /// Converts the <paramref name="xmlElement"/> to an array of <see cref="ReassignSupportCompanyToSelmelixNotificationMessage"/>.
    /// </summary>
    /// <param name="xmlElement">The <see cref="XmlElement"/> containing the value to convert.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ReassignSupportCompanyToSelmelixNotificationMessage>? TryGetReassignSupportCompanyToSelmelixNotificationMessageArrayFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null)
        => xmlElement!.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement!.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetReassignSupportCompanyToSelmelixNotificationMessageFromElement);
}

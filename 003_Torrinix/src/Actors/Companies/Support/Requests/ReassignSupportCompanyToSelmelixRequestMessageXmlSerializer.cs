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
/// Extension methods that read a ReassignSupportCompanyToSelmelixRequestMessage from an XmlElement.
/// When the caller passes nothing, the prefix falls back to "ns" and a namespace manager is built
/// that binds "ns" to "urn:ieee:std:2030.5:ns". Any caller-supplied manager is used as given, so it
/// must bind whatever prefix is passed or lookups will not match.
/// </summary>
public static class ReassignSupportCompanyToSelmelixRequestMessageXmlSerializer
{
    /// <summary>
    /// Converts the <paramref name="xmlElement"/> to a <see cref="ReassignSupportCompanyToSelmelixRequestMessage"/>.
    /// </summary>
    /// <param name="xmlElement">The <see cref="XmlElement"/> containing the value to convert.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ReassignSupportCompanyToSelmelixRequestMessage GetReassignSupportCompanyToSelmelixRequestMessageFromElement(
        this XmlElement xmlElement,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null)
        => new ReassignSupportCompanyToSelmelixRequestMessage(xmlElement!, defaultPrefix ?? "ns", nsmgr ?? xmlElement!.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

    /// <summary>
    /// Converts the <paramref name="xmlElement"/> to a <see cref="ReassignSupportCompanyToSelmelixRequestMessage"/>.
    /// </summary>
    /// <param name="xmlElement">The <see cref="XmlElement"/> containing the value to convert.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ReassignSupportCompanyToSelmelixRequestMessage GetReassignSupportCompanyToSelmelixRequestMessageFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null)
        => xmlElement!.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement!.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetReassignSupportCompanyToSelmelixRequestMessageFromElement);

    /// <summary>
    /// Converts the <paramref name="xmlElement"/> to a <see cref="ReassignSupportCompanyToSelmelixRequestMessage"/>.
    /// </summary>
    /// <param name="xmlElement">The <see cref="XmlElement"/> containing the value to convert.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ReassignSupportCompanyToSelmelixRequestMessage? TryGetReassignSupportCompanyToSelmelixRequestMessageFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null)
        => xmlElement!.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement!.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetReassignSupportCompanyToSelmelixRequestMessageFromElement);

    /// <summary>
    /// Converts the <paramref name="xmlElement"/> to an array of <see cref="ReassignSupportCompanyToSelmelixRequestMessage"/>.
    /// </summary>
    /// <param name="xmlElement">The <see cref="XmlElement"/> containing the value to convert.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ReassignSupportCompanyToSelmelixRequestMessage> GetReassignSupportCompanyToSelmelixRequestMessageArrayFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null)
        => xmlElement!.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement!.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetReassignSupportCompanyToSelmelixRequestMessageFromElement);

    /// <summary>
    /// Converts the <paramref name="xmlElement"/> to an array of <see cref="ReassignSupportCompanyToSelmelixRequestMessage"/>.
    /// </summary>
    /// <param name="xmlElement">The <see cref="XmlElement"/> containing the value to convert.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ReassignSupportCompanyToSelmelixRequestMessage>? TryGetReassignSupportCompanyToSelmelixRequestMessageArrayFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null)
        => xmlElement!.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement!.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetReassignSupportCompanyToSelmelixRequestMessageFromElement);
}

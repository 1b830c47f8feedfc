/*
 * Extension methods that build MessageInfo records from an XmlElement, a named child, or a list of
 * named children, in required and Try forms. Each fills a missing prefix with ns and a missing
 * namespace manager with one binding ns to urn:ieee:std:2030.5:ns. ToXmlAsync writes that same
 * namespace, so its output can be read back with only the element supplied.
 */
using Torrinix.Graph;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

public static class MessageInfoXmlSerializer
{
    /// <summary>
    /// Example: passing only an element gives prefix ns and a fresh manager mapping ns to the
    /// 2030.5 namespace, so the constructor's scalar lookups use the ns prefix. A caller supplying
    /// its own prefix should also supply a manager that binds it.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static MessageInfo GetMessageInfoFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => new(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", @"urn:ieee:std:2030.5:ns"));

    /// <summary>
    /// Named-child forms resolve the defaults once and pass the element-only overload as the
    /// per-item factory.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static MessageInfo GetMessageInfoFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectFromElement<MessageInfo>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", @"urn:ieee:std:2030.5:ns"), GetMessageInfoFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static MessageInfo? TryGetMessageInfoFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectFromElement<MessageInfo>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", @"urn:ieee:std:2030.5:ns"), GetMessageInfoFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<MessageInfo> GetMessageInfoArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", @"urn:ieee:std:2030.5:ns"), GetMessageInfoFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<MessageInfo>? TryGetMessageInfoArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", @"urn:ieee:std:2030.5:ns"), GetMessageInfoFromElement);
}

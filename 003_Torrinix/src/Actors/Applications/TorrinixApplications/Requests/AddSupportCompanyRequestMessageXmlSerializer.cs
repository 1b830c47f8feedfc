/*
 * Supplies XML parsing entry points for the add-support-company request message, following the
 * same pattern as the readers of the other message types. Every overload ends in the request's
 * XmlElement constructor, after a missing prefix is set to ns and a missing namespace manager is
 * replaced by one built for ns and the message namespace.
 */
using Torrinix.Messaging;
using Torrinix.Text.Json;
using Torrinix.Actors.Applications.TorrinixApplications.Edges;
using Torrinix.Graph;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Net.Http;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using Torrinix.Graph;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Applications.TorrinixApplications.Requests;

/// <summary>
/// These are extension methods on XmlElement, so callers invoke them directly on the element.
/// </summary>
public static class AddSupportCompanyRequestMessageXmlSerializer
{
    /// <summary>
    /// Builds the request straight from the given element; the fallbacks are applied before the
    /// constructor runs, so it receives ns rather than a null prefix.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddSupportCompanyRequestMessage GetAddSupportCompanyRequestMessageFromElement(this System.Xml.XmlElement xmlElement, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null)
      =>  new AddSupportCompanyRequestMessage(xmlElement,defaultPrefix ?? "ns",nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

    /// <summary>
    /// Looks up the named child through GetObjectFromElement and hands it to the overload above for
    /// parsing.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddSupportCompanyRequestMessage GetAddSupportCompanyRequestMessageFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null)
      =>    xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddSupportCompanyRequestMessageFromElement);

    /// <summary>
    /// Does the same lookup through TryGetObjectFromElement; the parser and fallbacks are
    /// unchanged.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddSupportCompanyRequestMessage TryGetAddSupportCompanyRequestMessageFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null)
      =>     xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddSupportCompanyRequestMessageFromElement);

    /// <summary>
    /// The array forms pass the single-element reader to the shared array helpers, with the same
    /// resolved prefix and manager.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddSupportCompanyRequestMessage> GetAddSupportCompanyRequestMessageArrayFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null)
              => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddSupportCompanyRequestMessageFromElement);

    /// <summary>
    /// The Try array form calls TryGetObjectArrayFromElement and otherwise matches the Get array
    /// form.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddSupportCompanyRequestMessage> TryGetAddSupportCompanyRequestMessageArrayFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null)
             => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddSupportCompanyRequestMessageFromElement);
}

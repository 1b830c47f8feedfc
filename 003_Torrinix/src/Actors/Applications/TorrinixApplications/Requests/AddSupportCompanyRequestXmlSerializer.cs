/*
 * Extension methods on System.Xml.XmlElement read AddSupportCompanyRequest values, either one at a
 * time, from a named child, or as lists. Each overload first resolves two defaults: a null
 * defaultPrefix becomes "ns", and a null nsmgr is replaced by the manager that
 * xmlElement.DefaultNamespaceManager returns for prefix ns and the fixed namespace URI. The
 * element overload passes these to the type's XML constructor. The named overloads pass them, with
 * GetAddSupportCompanyRequestFromElement as the reader, to the Torrinix lookup helpers.
 */
using System.Net.Http;
using System.Runtime.Serialization.Json;
using global::System.Net.Http.Headers;
using System.Collections.Generic;
using System.Collections.Immutable;
using global::System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Xsl;
using System.Xml.Serialization;
using System.Security.Cryptography;
using System.ComponentModel.DataAnnotations;
using global::Torrinix.Text.Json;
using global::System.Diagnostics.CodeAnalysis;
using global::Torrinix.Graph;

namespace Torrinix.Actors.Applications.TorrinixApplications.Requests;

public static class AddSupportCompanyRequestXmlSerializer
{

    /// <summary>
    /// Only null triggers each fallback. Any non-null prefix or caller-supplied manager is passed
    /// through as given.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static global::Torrinix.Actors.Applications.TorrinixApplications.Requests.AddSupportCompanyRequest GetAddSupportCompanyRequestFromElement(this global::System.Xml.XmlElement xmlElement, string? defaultPrefix = default, global::System.Xml.XmlNamespaceManager? nsmgr = default)
    {
        // The fallback manager is always requested for prefix ns, even when the caller passed a
        // different defaultPrefix, so the two defaults are resolved independently of each other.
        return new global::Torrinix.Actors.Applications.TorrinixApplications.Requests.AddSupportCompanyRequest(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
    }

    /// <summary>
    /// For a named child, the resolved prefix and manager go to GetObjectFromElement along with
    /// this class's element reader.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static global::Torrinix.Actors.Applications.TorrinixApplications.Requests.AddSupportCompanyRequest GetAddSupportCompanyRequestFromElement(this global::System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = default, global::System.Xml.XmlNamespaceManager? nsmgr = default)
    {
        return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddSupportCompanyRequestFromElement);
    }

    /// <summary>
    /// The Try form of the named-child read has a nullable result. The same two defaults are
    /// resolved before TryGetObjectFromElement is called.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static global::Torrinix.Actors.Applications.TorrinixApplications.Requests.AddSupportCompanyRequest? TryGetAddSupportCompanyRequestFromElement(this global::System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = default, global::System.Xml.XmlNamespaceManager? nsmgr = default)
    {
        return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddSupportCompanyRequestFromElement);
    }

    /// <summary>
    /// Reads a list under propertyName. Every item goes through the same element reader and shares
    /// the one prefix and manager resolved in this call.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<global::Torrinix.Actors.Applications.TorrinixApplications.Requests.AddSupportCompanyRequest> GetAddSupportCompanyRequestArrayFromElement(this global::System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = default, global::System.Xml.XmlNamespaceManager? nsmgr = default)
    {
        return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddSupportCompanyRequestFromElement);
    }

    /// <summary>
    /// The nullable counterpart of the list read. The defaults are resolved exactly as in the other
    /// overloads.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static global::System.Collections.Generic.IReadOnlyList<global::Torrinix.Actors.Applications.TorrinixApplications.Requests.AddSupportCompanyRequest>? TryGetAddSupportCompanyRequestArrayFromElement(this global::System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = default, global::System.Xml.XmlNamespaceManager? nsmgr = default)
    {
        return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddSupportCompanyRequestFromElement);
    }
}

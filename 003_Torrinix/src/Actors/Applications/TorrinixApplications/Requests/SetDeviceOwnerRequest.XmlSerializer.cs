/*
 * Extension methods on XmlElement read SetDeviceOwnerRequest values, either one at a time, from a
 * named child, or as lists. Each overload replaces a null defaultPrefix with "ns" and a null nsmgr
 * with the manager that DefaultNamespaceManager returns for prefix ns and the fixed namespace URI.
 * The element overload then calls the record's XML constructor, which reads the ownerId child as a
 * Guid and serialNumber as a string using that prefix and manager. The named overloads pass the
 * same pair and the element reader to the Torrinix lookup helpers.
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

public static class SetDeviceOwnerRequestXmlSerializer
{

    /// <summary>
    /// Only null is replaced. A caller that supplies its own prefix or manager has it used
    /// unchanged in the ownerId and serialNumber reads.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static global::Torrinix.Actors.Applications.TorrinixApplications.Requests.SetDeviceOwnerRequest GetSetDeviceOwnerRequestFromElement(this global::System.Xml.XmlElement xmlElement, string? defaultPrefix = default, global::System.Xml.XmlNamespaceManager? nsmgr = default)
    {
        // The fallback manager is built for prefix ns regardless of defaultPrefix, so the two
        // defaults do not depend on each other.
        return new global::Torrinix.Actors.Applications.TorrinixApplications.Requests.SetDeviceOwnerRequest(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
    }

    /// <summary>
    /// The child named propertyName is located by GetObjectFromElement, which hands it to this
    /// class's element reader along with the resolved prefix and manager.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static global::Torrinix.Actors.Applications.TorrinixApplications.Requests.SetDeviceOwnerRequest GetSetDeviceOwnerRequestFromElement(this global::System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = default, global::System.Xml.XmlNamespaceManager? nsmgr = default)
    {
        return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSetDeviceOwnerRequestFromElement);
    }

    /// <summary>
    /// The nullable Try form of the named-child read. The defaults are resolved before
    /// TryGetObjectFromElement runs.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static global::Torrinix.Actors.Applications.TorrinixApplications.Requests.SetDeviceOwnerRequest? TryGetSetDeviceOwnerRequestFromElement(this global::System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = default, global::System.Xml.XmlNamespaceManager? nsmgr = default)
    {
        return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSetDeviceOwnerRequestFromElement);
    }

    /// <summary>
    /// Every element of the list under propertyName is parsed with the single prefix and manager
    /// resolved here.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<global::Torrinix.Actors.Applications.TorrinixApplications.Requests.SetDeviceOwnerRequest> GetSetDeviceOwnerRequestArrayFromElement(this global::System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = default, global::System.Xml.XmlNamespaceManager? nsmgr = default)
    {
        return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSetDeviceOwnerRequestFromElement);
    }

    /// <summary>
    /// The nullable list counterpart. The defaults are resolved the same way as in every other
    /// overload.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static global::System.Collections.Generic.IReadOnlyList<global::Torrinix.Actors.Applications.TorrinixApplications.Requests.SetDeviceOwnerRequest>? TryGetSetDeviceOwnerRequestArrayFromElement(this global::System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = default, global::System.Xml.XmlNamespaceManager? nsmgr = default)
    {
        return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSetDeviceOwnerRequestFromElement);
    }
}

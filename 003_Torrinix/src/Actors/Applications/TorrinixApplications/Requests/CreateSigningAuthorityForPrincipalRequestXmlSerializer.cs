/*
 * Extension methods on XmlElement that build CreateSigningAuthorityForPrincipalRequest records
 * from XML. Missing arguments are filled in the same way throughout: a null prefix becomes ns, and
 * a null namespace manager is replaced by one from DefaultNamespaceManager that binds ns to
 * urn:ieee:std:2030.5:ns. The overload without a propertyName calls the record's XML constructor.
 * Each other overload hands that overload to a shared helper for a single, optional, list or
 * optional-list read.
 */
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Applications.TorrinixApplications.Requests;

public static class CreateSigningAuthorityForPrincipalRequestXmlSerializer
{
    [MethodImpl (MethodImplOptions.AggressiveInlining)]
    public static global::Torrinix.Actors.Applications.TorrinixApplications.Requests.CreateSigningAuthorityForPrincipalRequest GetCreateSigningAuthorityForPrincipalRequestFromElement (
#nullable enable
        this global::System.Xml.XmlElement xmlElement,
        string? defaultPrefix = null,
        global::System.Xml.XmlNamespaceManager? nsmgr = null
#nullable disable
    )
    {
        // With no optional arguments, the constructor receives prefix ns and a new manager mapping
        // ns to urn:ieee:std:2030.5:ns. A caller-supplied manager is used as is, so it must
        // already bind whatever prefix is passed.
        return new global::Torrinix.Actors.Applications.TorrinixApplications.Requests.CreateSigningAuthorityForPrincipalRequest (
            xmlElement,
            defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager ("ns", "urn:ieee:std:2030.5:ns")
        );
    }

    [MethodImpl (MethodImplOptions.AggressiveInlining)]
    public static global::Torrinix.Actors.Applications.TorrinixApplications.Requests.CreateSigningAuthorityForPrincipalRequest GetCreateSigningAuthorityForPrincipalRequestFromElement (
#nullable enable
        this global::System.Xml.XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        global::System.Xml.XmlNamespaceManager? nsmgr = null
#nullable disable
    )
    {
        // Prefix and manager are settled before GetObjectFromElement runs, so the converter it
        // calls gets non-null values rather than repeating the defaults.
        return xmlElement.GetObjectFromElement (
            propertyName,
            defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager ("ns", "urn:ieee:std:2030.5:ns"),
            GetCreateSigningAuthorityForPrincipalRequestFromElement
        );
    }

    [MethodImpl (MethodImplOptions.AggressiveInlining)]
    public static global::Torrinix.Actors.Applications.TorrinixApplications.Requests.CreateSigningAuthorityForPrincipalRequest TryGetCreateSigningAuthorityForPrincipalRequestFromElement (
#nullable enable
        this global::System.Xml.XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        global::System.Xml.XmlNamespaceManager? nsmgr = null
#nullable disable
    )
    {
        // The defaults and converter are the same as the overload above; only the helper differs,
        // TryGetObjectFromElement instead of GetObjectFromElement.
        return xmlElement.TryGetObjectFromElement (
            propertyName,
            defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager ("ns", "urn:ieee:std:2030.5:ns"),
            GetCreateSigningAuthorityForPrincipalRequestFromElement
        );
    }

    [MethodImpl (MethodImplOptions.AggressiveInlining)]
    public static global::System.Collections.Generic.IReadOnlyList<global::Torrinix.Actors.Applications.TorrinixApplications.Requests.CreateSigningAuthorityForPrincipalRequest> GetCreateSigningAuthorityForPrincipalRequestArrayFromElement (
#nullable enable
        this global::System.Xml.XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        global::System.Xml.XmlNamespaceManager? nsmgr = null
#nullable disable
    )
    {
        // The defaults are resolved once per call and passed with the converter to the list
        // helper.
        return xmlElement.GetObjectArrayFromElement (
            propertyName,
            defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager ("ns", "urn:ieee:std:2030.5:ns"),
            GetCreateSigningAuthorityForPrincipalRequestFromElement
        );
    }

    [MethodImpl (MethodImplOptions.AggressiveInlining)]
    public static global::System.Collections.Generic.IReadOnlyList<global::Torrinix.Actors.Applications.TorrinixApplications.Requests.CreateSigningAuthorityForPrincipalRequest> TryGetCreateSigningAuthorityForPrincipalRequestArrayFromElement (
#nullable enable
        this global::System.Xml.XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        global::System.Xml.XmlNamespaceManager? nsmgr = null
#nullable disable
    )
    {
        // This optional-list form follows the same steps, using TryGetObjectArrayFromElement as
        // the helper.
        return xmlElement.TryGetObjectArrayFromElement (
            propertyName,
            defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager ("ns", "urn:ieee:std:2030.5:ns"),
            GetCreateSigningAuthorityForPrincipalRequestFromElement
        );
    }
}

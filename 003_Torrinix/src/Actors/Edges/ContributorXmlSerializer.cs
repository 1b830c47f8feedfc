/*
 * Builds Contributor records from XML elements. This is the last step of the ActorRole XML
 * dispatcher when "r" is "Actors/Contributor". Each overload fills in a missing prefix with "ns"
 * and a missing namespace manager with one built from "ns" and the 2030.5 namespace. It then
 * either calls the internal constructor directly or hands GetContributorFromElement to a generic
 * element helper.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Edges;

public static class ContributorXmlSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Contributor? GetContributorFromElement(this XmlElement xmlElement, string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null)
    {
        // new never yields null, so despite the nullable return type this gives a record or lets
        // the constructor's exception escape. The ActorRole dispatcher reaches this overload, and
        // its nsmgr may arrive as null.
        return new(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Contributor? GetContributorFromElement(this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null)
    {
        return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            GetContributorFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Contributor? TryGetContributorFromElement(this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null)
    {
        return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            GetContributorFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Contributor> GetContributorArrayFromElement(this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null)
    {
        return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            GetContributorFromElement);
    }

    /// <summary>
    /// Despite the Try prefix this overload declares a non-nullable list, unlike
    /// TryGetContributorArray on the JSON side.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Contributor> TryGetContributorArrayFromElement(this
        XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null)
    {
        return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            GetContributorFromElement);
    }
}

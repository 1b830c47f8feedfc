/*
 * Reads a Site from XML, choosing its concrete type by the text of its "pk" child element. The
 * dispatch method maps the one known value to the residential reader and throws for any other
 * value. The remaining methods wrap the generic object and array helpers around that dispatch, so
 * every nested or listed site is resolved the same way. A null prefix becomes "ns" throughout.
 */
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Actors.Sites.Residential;

namespace Torrinix.Actors.Sites;

public static class SiteXmlSerializer
{
    /// <summary>
    /// Example: pk text "Actors/Sites/Residential/ResidentialSite" returns the result of
    /// GetResidentialSiteFromElement, which receives the caller's nsmgr, possibly null, rather than
    /// the manager built for the lookup. Any other text, such as "Foo", reads pk a second time to
    /// build the message and then throws JsonException.
    /// </summary>
    public static Site GetSiteFromElement(this XmlElement xmlElement, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default) =>
        xmlElement.GetStringFromElement("pk", defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(defaultPrefix ?? "ns")) switch
        {
            "Actors/Sites/Residential/ResidentialSite" => xmlElement.GetResidentialSiteFromElement(defaultPrefix ?? "ns", nsmgr),
            _ => throw new JsonException($"Invalid virtual discriminator: '{xmlElement.GetStringFromElement("pk", defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(defaultPrefix ?? "ns"))}'.")
        };

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Site GetSiteFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default) =>
        xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(defaultPrefix ?? "ns"), GetSiteFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Site? TryGetSiteFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default) =>
        xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(defaultPrefix ?? "ns"), GetSiteFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Site> GetSiteArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default) =>
        xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(defaultPrefix ?? "ns"), GetSiteFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Site>? TryGetSiteArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default) =>
        xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(defaultPrefix ?? "ns"), GetSiteFromElement);
}

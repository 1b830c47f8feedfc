/*
 * Provides XmlElement extension methods that build HesApplicationInstallationDefinition objects.
 * Every method takes the caller's namespace manager or falls back to one from
 * DefaultNamespaceManager, built from the prefix "ns" and the 2030.5 namespace URI; defaultPrefix
 * also defaults to "ns". The element-level overload calls the constructor directly, and the other
 * overloads pass it to the shared element helpers as the factory for each matched child.
 */
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.HesApplications;

public static class HesApplicationInstallationDefinitionXmlSerializer
{
    /// <summary>
    /// A null nsmgr makes each call build its own fallback manager, so callers reading many
    /// elements can pass one shared manager instead.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesApplicationInstallationDefinition GetHesApplicationInstallationDefinitionFromElement(this XmlElement xmlElement, string defaultPrefix = "ns", XmlNamespaceManager? nsmgr = null)
        => new HesApplicationInstallationDefinition(xmlElement, defaultPrefix, nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
    /// <summary>
    /// Finds the child named propertyName using defaultPrefix, then builds the definition from that
    /// child.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesApplicationInstallationDefinition GetHesApplicationInstallationDefinitionFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = "ns", XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectFromElement(propertyName, defaultPrefix, nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetHesApplicationInstallationDefinitionFromElement);
    /// <summary>
    /// The TryGet path goes through TryGetObjectFromElement, which handles a child element that may
    /// be absent.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesApplicationInstallationDefinition TryGetHesApplicationInstallationDefinitionFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = "ns", XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix, nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetHesApplicationInstallationDefinitionFromElement);
    
    /// <summary>
    /// Builds one definition per matching child, and every item uses the same resolved manager.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HesApplicationInstallationDefinition> GetHesApplicationInstallationDefinitionArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = "ns", XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix, nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetHesApplicationInstallationDefinitionFromElement);
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HesApplicationInstallationDefinition> TryGetHesApplicationInstallationDefinitionArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = "ns", XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix, nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetHesApplicationInstallationDefinitionFromElement);
}

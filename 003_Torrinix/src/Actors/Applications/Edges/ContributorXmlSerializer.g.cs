using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Applications.Edges;

public static class ContributorXmlSerializer
{
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static Contributor GetContributorFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
      new Contributor(xmlElement: xmlElement, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static Contributor GetContributorFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
      xmlElement.GetObjectFromElement<Contributor>(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetContributorFromElement);
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static Contributor? TryGetContributorFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
      xmlElement.TryGetObjectFromElement<Contributor>(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetContributorFromElement);
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<Contributor> GetContributorArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
      xmlElement.GetObjectArrayFromElement<Contributor>(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetContributorFromElement);
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<Contributor> TryGetContributorArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
      xmlElement.TryGetObjectArrayFromElement<Contributor>(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetContributorFromElement);
}

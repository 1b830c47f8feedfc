using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Applications.Edges;

public static class ApplicationRoleXmlSerializer
{
  public static ApplicationRole GetApplicationRoleFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
  {
    string r = xmlElement.GetStringFromElement(propertyName: "r", defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager(defaultPrefix ?? "ns"));
    switch (r)
    {
      case "Actors/Applications/Administrator":
        return xmlElement.GetAdministratorFromElement(defaultPrefix: defaultPrefix ?? "ns", nsmgr);
      case "Actors/Applications/Contributor":
        return xmlElement.GetContributorFromElement(defaultPrefix: defaultPrefix ?? "ns", nsmgr);
      case "Actors/Applications/Reader":
        return xmlElement.GetReaderFromElement(defaultPrefix: defaultPrefix ?? "ns", nsmgr);
      case "Actors/Applications/ValidUser":
        return xmlElement.GetValidUserFromElement(defaultPrefix: defaultPrefix ?? "ns", nsmgr);
      default:
        throw new JsonException("Invalid virtual discriminator: '" + xmlElement.GetStringFromElement(propertyName: "r", defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager(defaultPrefix ?? "ns")) + "'.");
    }
  }

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static ApplicationRole GetApplicationRoleFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
      xmlElement.GetObjectFromElement<ApplicationRole>(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetApplicationRoleFromElement);
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static ApplicationRole? TryGetApplicationRoleFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
      xmlElement.TryGetObjectFromElement<ApplicationRole>(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetApplicationRoleFromElement);
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<ApplicationRole> GetApplicationRoleArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
      xmlElement.GetObjectArrayFromElement<ApplicationRole>(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetApplicationRoleFromElement);
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<ApplicationRole> TryGetApplicationRoleArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
      xmlElement.TryGetObjectArrayFromElement<ApplicationRole>(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetApplicationRoleFromElement);
}

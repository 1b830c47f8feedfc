/*
 * Extension methods that build RoleRequest objects from XML elements, either singly or as arrays,
 * with required or optional lookups. A null prefix defaults to "ns", and a null namespace manager
 * defaults to one built for "ns" and "urn:ieee:std:2030.5:ns". Every named-property overload hands
 * the first overload to the generic helper as its per-element factory.
 */
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Requests;

public static class RoleRequestXmlSerializer
{
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static RoleRequest GetRoleRequestFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
  {
    // Every other overload in this class ends up calling this constructor; AddToRoleRequestMessage
    // uses the propertyName overload to read its "request" child.
    return new RoleRequest(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
  }

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static RoleRequest GetRoleRequestFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
  {
    // The method group binds to the three-parameter overload, so each element is built with the
    // resolved prefix and namespace manager.
    return xmlElement.GetObjectFromElement<RoleRequest>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetRoleRequestFromElement);
  }

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static RoleRequest? TryGetRoleRequestFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
  {
    // Unlike the non-Try method, this one returns RoleRequest?, which lets it report a missing
    // element.
    return xmlElement.TryGetObjectFromElement<RoleRequest>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetRoleRequestFromElement);
  }

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<RoleRequest> GetRoleRequestArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
  {
    return xmlElement.GetObjectArrayFromElement<RoleRequest>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetRoleRequestFromElement);
  }

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<RoleRequest>? TryGetRoleRequestArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
  {
    return xmlElement.TryGetObjectArrayFromElement<RoleRequest>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetRoleRequestFromElement);
  }

}

/*
 * Extension methods that read SigningAuthority edges from XmlElement nodes. The element-level
 * GetSigningAuthorityFromElement calls the internal XML constructor, and the property, optional
 * and array methods use it as the factory for the generic element helpers. Each method defaults a
 * missing prefix to "ns" and a missing namespace manager to one built by DefaultNamespaceManager
 * with "ns" bound to urn:ieee:std:2030.5:ns. Try methods have nullable return types.
 */
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Authentication.Certificates.Edges;

public static class SigningAuthorityXmlSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SigningAuthority GetSigningAuthorityFromElement(this XmlElement xmlElement, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
    {
      // For example, GetSigningAuthorityFromElement(element) with no other arguments constructs
      // from element, "ns" and element.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"). A
      // caller that passes its own namespace manager skips building one.
      return new(
         xmlElement,
         defaultPrefix ?? "ns", 
         nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
   }
   [MethodImpl(MethodImplOptions.AggressiveInlining)]
   public static SigningAuthority GetSigningAuthorityFromElement(
      this XmlElement xmlElement,
      string propertyName, 
      string? defaultPrefix = default, 
      XmlNamespaceManager? nsmgr = default)
   {
      return xmlElement.GetObjectFromElement(
      propertyName,
      defaultPrefix ?? "ns",
      nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
      GetSigningAuthorityFromElement);
   }

   [MethodImpl(MethodImplOptions.AggressiveInlining)]
   public static SigningAuthority? TryGetSigningAuthorityFromElement(
      this XmlElement xmlElement, 
      string propertyName,
      string? defaultPrefix = default, 
      XmlNamespaceManager? nsmgr = default)
   {
      return xmlElement.TryGetObjectFromElement(
      propertyName,
      defaultPrefix ?? "ns",
      nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
      GetSigningAuthorityFromElement);
   }

   [MethodImpl(MethodImplOptions.AggressiveInlining)]
   public static IReadOnlyList<SigningAuthority> GetSigningAuthorityArrayFromElement(
      this XmlElement xmlElement,
      string propertyName, 
      string? defaultPrefix = default, 
      XmlNamespaceManager? nsmgr = default)
   {
      // Defaults are filled before the helper is called, so it receives a non-null prefix and
      // manager to hand to the factory.
      return xmlElement.GetObjectArrayFromElement(
      propertyName,
      defaultPrefix ?? "ns",
      nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
      GetSigningAuthorityFromElement);
   }

   [MethodImpl(MethodImplOptions.AggressiveInlining)]
   public static IReadOnlyList<SigningAuthority>? TryGetSigningAuthorityArrayFromElement(
      this XmlElement xmlElement, 
      string propertyName, 
      string? defaultPrefix = default, 
      XmlNamespaceManager? nsmgr = default)
   {
      return xmlElement.TryGetObjectArrayFromElement(
      propertyName,
      defaultPrefix ?? "ns",
      nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
      GetSigningAuthorityFromElement);
   }

}

/*
 * XmlElement extension methods that build Device edges from XML, mirroring the JSON readers. The
 * first GetDeviceFromElement calls the internal Device XML constructor, and the property and array
 * methods pass it as the factory to the generic element helpers. Every method fills a null
 * defaultPrefix with "ns" and a null nsmgr with a manager from DefaultNamespaceManager that binds
 * "ns" to urn:ieee:std:2030.5:ns. A call with only the element therefore needs no namespace setup.
 */
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;


namespace Torrinix.Authentication.Certificates.Edges;

public static class DeviceXmlSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Device GetDeviceFromElement(this XmlElement xmlElement, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
    {
      // The default manager binds "ns" whatever defaultPrefix is given. For example, a call
      // passing defaultPrefix "x" and no nsmgr gets a manager in which "x" is not bound.
      return new(
         xmlElement,
         defaultPrefix ?? "ns", 
         nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
   }
   [MethodImpl(MethodImplOptions.AggressiveInlining)]
   public static Device GetDeviceFromElement(
      this XmlElement xmlElement, 
      string propertyName, 
      string? defaultPrefix = default, 
      XmlNamespaceManager? nsmgr = default)
   {
      // Defaults are filled before the helper runs, so the factory receives the same non-null
      // prefix and manager for the child element.
      return xmlElement.GetObjectFromElement(
      propertyName,
      defaultPrefix ?? "ns",
      nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
      GetDeviceFromElement);
   }

   [MethodImpl(MethodImplOptions.AggressiveInlining)]
   public static Device? TryGetDeviceFromElement(
      this XmlElement xmlElement, 
      string propertyName, 
      string? defaultPrefix = default, 
      XmlNamespaceManager? nsmgr = default)
   {
      return xmlElement.TryGetObjectFromElement(
      propertyName,
      defaultPrefix ?? "ns",
      nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
      GetDeviceFromElement);
   }

   [MethodImpl(MethodImplOptions.AggressiveInlining)]
   public static IReadOnlyList<Device> GetDeviceArrayFromElement(
      this XmlElement xmlElement,
      string propertyName, 
      string? defaultPrefix = default, 
      XmlNamespaceManager? nsmgr = default)
   {
      return xmlElement.GetObjectArrayFromElement(
      propertyName,
      defaultPrefix ?? "ns",
      nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
      GetDeviceFromElement);
   }

   [MethodImpl(MethodImplOptions.AggressiveInlining)]
   public static IReadOnlyList<Device>? TryGetDeviceArrayFromElement(
      this XmlElement xmlElement, 
      string propertyName, 
      string? defaultPrefix = default, 
      XmlNamespaceManager? nsmgr = default)
   {
      return xmlElement.TryGetObjectArrayFromElement(
      propertyName,
      defaultPrefix ?? "ns",
      nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
      GetDeviceFromElement);
   }

}

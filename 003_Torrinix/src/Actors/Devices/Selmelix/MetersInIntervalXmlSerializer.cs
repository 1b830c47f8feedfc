/*
 * Extension methods that read MetersInInterval records from XmlElement nodes. Each method resolves
 * its defaults before delegating: the prefix falls back to ns, and the namespace manager falls
 * back to one that DefaultNamespaceManager builds, binding ns to the 2030.5 namespace. The lookups
 * pass GetMetersInIntervalFromElement to generic object and array helpers as the per-element
 * reader.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix;

public static class MetersInIntervalXmlSerializer
{
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static MetersInInterval GetMetersInIntervalFromElement(
    this XmlElement xmlElement,
    string? defaultPrefix = null,
    XmlNamespaceManager? nsmgr = null)
    {
      // The manager is built only when nsmgr is null, because ?? skips its right side otherwise. A
      // caller who gives its own defaultPrefix without an nsmgr gets a manager that binds ns, not
      // that prefix.
      return new MetersInInterval(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns")); 
    }
  
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static MetersInInterval GetMetersInIntervalFromElement(
    this XmlElement xmlElement,
    string propertyName, 
    string? defaultPrefix = null,
    XmlNamespaceManager? nsmgr = null)
    {
      return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetMetersInIntervalFromElement); 
    }
  
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static MetersInInterval? TryGetMetersInIntervalFromElement(
    this XmlElement xmlElement,
    string propertyName, 
    string? defaultPrefix = null,
    XmlNamespaceManager? nsmgr = null)
    {
      // Resolves its defaults the same way as the Get form, but returns a nullable record through
      // the Try helper.
      return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetMetersInIntervalFromElement); 
    }
  
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<MetersInInterval> GetMetersInIntervalArrayFromElement(
    this XmlElement xmlElement,
    string propertyName, 
    string? defaultPrefix = null,
    XmlNamespaceManager? nsmgr = null)
    {
      return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetMetersInIntervalFromElement); 
    }
  
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<MetersInInterval> TryGetMetersInIntervalArrayFromElement(
    this XmlElement xmlElement,
    string propertyName, 
    string? defaultPrefix = null,
    XmlNamespaceManager? nsmgr = null)
    {
      return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetMetersInIntervalFromElement); 
    } 
}

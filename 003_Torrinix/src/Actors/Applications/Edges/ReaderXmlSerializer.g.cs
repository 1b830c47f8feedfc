using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Applications.Edges;

public static class ReaderXmlSerializer
{
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static Reader GetReaderFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
      new Reader(xmlElement: xmlElement, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static Reader GetReaderFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
      xmlElement.GetObjectFromElement<Reader>(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetReaderFromElement);
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static Reader? TryGetReaderFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
      xmlElement.TryGetObjectFromElement<Reader>(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetReaderFromElement);
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<Reader> GetReaderArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
      xmlElement.GetObjectArrayFromElement<Reader>(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetReaderFromElement);
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<Reader> TryGetReaderArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
      xmlElement.TryGetObjectArrayFromElement<Reader>(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetReaderFromElement);
}

/*
 * Extension methods that read TransformerConfiguration records from XML elements. They fill in any
 * missing prefix and namespace manager, then call either the record's internal XML constructor or
 * the shared single-object and array helpers, passing the element reader as the factory. Because
 * every overload uses the same defaults, parsing stays consistent whichever entry point a caller
 * uses.
 */
#pragma warning disable
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Actors.Configuration;
using Torrinix.Graph;
namespace Torrinix.Actors.Devices.Transformer
{
#line 1 "Transformer (meta)\Chorus\Transformer (meta).cs"
 public static class TransformerConfigurationXmlSerializer
 {
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static TransformerConfiguration GetTransformerConfigurationFromElement(this XmlElement
   xmlElement, string?
   defaultPrefix = null, XmlNamespaceManager?
   nsmgr = null)
  {
   // When no prefix is given it falls back to "ns". When no manager is given it builds one for
   // "ns" and the 2030.5 namespace URI, even if a different defaultPrefix was passed.
   return new TransformerConfiguration(xmlElement,
    defaultPrefix ?? "ns",
    nsmgr ?? xmlElement!.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
  }
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static TransformerConfiguration GetTransformerConfigurationFromElement(this XmlElement
   xmlElement, string
   propertyName, string?
   defaultPrefix = null, XmlNamespaceManager?
   nsmgr = null)
  {
   // The resolved prefix and manager go to the helper and on to the factory, so the nested element
   // is parsed under the same namespace rules as its parent.
   return xmlElement.GetObjectFromElement<TransformerConfiguration>(propertyName,
    defaultPrefix ?? "ns",
    nsmgr ?? xmlElement!.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
    GetTransformerConfigurationFromElement
    );
  }
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static TransformerConfiguration TryGetTransformerConfigurationFromElement(this XmlElement
   xmlElement, string
   propertyName, string?
   defaultPrefix = null, XmlNamespaceManager?
   nsmgr = null)
  {
   // This does the same as the Get overload but calls the TryGet helper; the defaults are resolved
   // identically.
   return xmlElement.TryGetObjectFromElement<TransformerConfiguration>(propertyName,
    defaultPrefix ?? "ns",
    nsmgr ?? xmlElement!.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
    GetTransformerConfigurationFromElement
    );
  }
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<TransformerConfiguration> GetTransformerConfigurationArrayFromElement(this XmlElement
   xmlElement, string
   propertyName, string?
   defaultPrefix = null, XmlNamespaceManager?
   nsmgr = null)
  {
   // Each array item is parsed by the element reader above, with one prefix and manager shared by
   // all items.
   return xmlElement.GetObjectArrayFromElement<TransformerConfiguration>(propertyName,
    defaultPrefix ?? "ns",
    nsmgr ?? xmlElement!.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
    GetTransformerConfigurationFromElement
    );
  }
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<TransformerConfiguration> TryGetTransformerConfigurationArrayFromElement(this XmlElement
   xmlElement, string
   propertyName, string?
   defaultPrefix = null, XmlNamespaceManager?
   nsmgr = null)
  {
   return xmlElement.TryGetObjectArrayFromElement<TransformerConfiguration>(propertyName,
    defaultPrefix ?? "ns",
    nsmgr ?? xmlElement!.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
    GetTransformerConfigurationFromElement
    );
  }
 }
#pragma warning restore
}

/*
 * Extension methods that read Transformer objects from XML elements. Every overload resolves a
 * missing prefix to "ns" and a missing namespace manager to one built for the 2030.5 namespace.
 * The single-element reader then calls the Transformer XML constructor, and the others hand that
 * reader as the factory to the shared object and array helpers.
 */
#pragma warning disable
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Actors.Devices.Transformer;
using Torrinix.Graph;
namespace Torrinix.Actors.Devices.Transformer
{
#line 1 "Transformer (meta)\Chorus\Transformer (meta).cs"
 public static class TransformerXmlSerializer
 {
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static Transformer GetTransformerFromElement(this XmlElement
   xmlElement, string?
   defaultPrefix = null, XmlNamespaceManager?
   nsmgr = null)
  {
   // The fallback manager is always built for "ns", whatever defaultPrefix is, so a caller passing
   // a different prefix also passes its own manager.
   return new Transformer(xmlElement,
    defaultPrefix ?? "ns",
    nsmgr ?? xmlElement!.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
  }
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static Transformer GetTransformerFromElement(this XmlElement
   xmlElement, string
   propertyName, string?
   defaultPrefix = null, XmlNamespaceManager?
   nsmgr = null)
  {
   // The resolved prefix and manager go to the helper unchanged, so nested parsing uses the same
   // namespace rules as the call.
   return xmlElement.GetObjectFromElement<Transformer>(propertyName,
    defaultPrefix ?? "ns",
    nsmgr ?? xmlElement!.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
    GetTransformerFromElement
    );
  }
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static Transformer TryGetTransformerFromElement(this XmlElement
   xmlElement, string
   propertyName, string?
   defaultPrefix = null, XmlNamespaceManager?
   nsmgr = null)
  {
   return xmlElement.TryGetObjectFromElement<Transformer>(propertyName,
    defaultPrefix ?? "ns",
    nsmgr ?? xmlElement!.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
    GetTransformerFromElement
    );
  }
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<Transformer> GetTransformerArrayFromElement(this XmlElement
   xmlElement, string
   propertyName, string?
   defaultPrefix = null, XmlNamespaceManager?
   nsmgr = null)
  {
   // Each array item is parsed by the element reader above, with one shared prefix and manager.
   return xmlElement.GetObjectArrayFromElement<Transformer>(propertyName,
    defaultPrefix ?? "ns",
    nsmgr ?? xmlElement!.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
    GetTransformerFromElement
    );
  }
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<Transformer> TryGetTransformerArrayFromElement(this XmlElement
   xmlElement, string
   propertyName, string?
   defaultPrefix = null, XmlNamespaceManager?
   nsmgr = null)
  {
   return xmlElement.TryGetObjectArrayFromElement<Transformer>(propertyName,
    defaultPrefix ?? "ns",
    nsmgr ?? xmlElement!.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
    GetTransformerFromElement
    );
  }
 }
#pragma warning restore
}

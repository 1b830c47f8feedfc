using System;
using System.Collections.Generic;
using System.Xml;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using System.Xml.XPath;
namespace Torrinix.Actors.Tariffs;
/// <summary>
/// XML counterpart of the JSON readers; every overload falls back to prefix "ns" bound to the IEEE
/// 2030.5 namespace when no prefix or manager is given.
/// </summary>
public static class TariffDefinitionXmlSerializer {
  /// <summary>
  /// Converts a <see cref="XmlElement" /> to a <see cref="global::Torrinix.Actors.Tariffs.TariffDefinition" />
  /// </summary>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static TariffDefinition GetTariffDefinitionFromElement(this XmlElement xmlElement, string defaultPrefix = null, XmlNamespaceManager nsmgr = null) {
    // Both defaults are set together; passing a custom prefix without a manager that binds it
    // leaves lookups using a prefix the default manager does not know.
    return new TariffDefinition(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
  }

  /// <summary>
  /// Converts a <see cref="XmlElement" /> to a <see cref="global::Torrinix.Actors.Tariffs.TariffDefinition" />
  /// </summary>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static TariffDefinition GetTariffDefinitionFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null) {
    // Finds the child element named propertyName using the resolved prefix and manager, then reads
    // it with the overload above.
    return xmlElement.GetObjectFromElement<global::Torrinix.Actors.Tariffs.TariffDefinition>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetTariffDefinitionFromElement);
  }

  /// <summary>
  /// Converts a <see cref="XmlElement" /> to a <see cref="global::Torrinix.Actors.Tariffs.TariffDefinition" />?  It will not throw errors or jump out of processing the message.
  /// </summary>
  /// <exception cref="IndexOutOfRangeException">The XML was not a properly defined object.  Typically this is a missing additional property.</exception>
  /// <exception cref="ValidationException">Validation errors occurred</exception>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static TariffDefinition TryGetTariffDefinitionFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null) {
    // The Try form; it takes the same defaults so results match the strict form for well-formed
    // input.
    return xmlElement.TryGetObjectFromElement<global::Torrinix.Actors.Tariffs.TariffDefinition>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetTariffDefinitionFromElement);
  }

  /// <summary>
  /// Converts a <see cref="XmlElement" /> to a <see cref="global::Torrinix.Actors.Tariffs.TariffDefinition" />[]
  /// </summary>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<TariffDefinition> GetTariffDefinitionArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null) {
    // Reads repeated child elements named propertyName into a list, each parsed with the
    // single-element reader.
    return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetTariffDefinitionFromElement);
  }

  /// <summary>
  /// Converts a <see cref="XmlElement" /> to <see cref="global::Torrinix.Actors.Tariffs.TariffDefinition" />[]?  It will not throw errors or jump out of processing the message.
  /// </summary>
  /// <exception cref="IndexOutOfRangeException">The XML was not a properly defined object.  Typically this is a missing additional property.</exception>
  /// <exception cref="ValidationException">Validation errors occurred</exception>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<TariffDefinition> TryGetTariffDefinitionArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null) {
    // The Try form of the list reader, with the same namespace defaults.
    return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetTariffDefinitionFromElement);
  }
}

using System;
using System.Collections.Generic;
using System.Xml;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using System.Xml.XPath;
namespace Torrinix.Actors.Tariffs;
/// <summary>
/// XML readers for Tariff, using prefix "ns" and the IEEE 2030.5 namespace by default.
/// </summary>
public static class TariffXmlSerializer {
  /// <summary>
  /// Converts a <see cref="XmlElement" /> to a <see cref="global::Torrinix.Actors.Tariffs.Tariff" />
  /// </summary>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static Tariff GetTariffFromElement(this XmlElement xmlElement, string defaultPrefix = null, XmlNamespaceManager nsmgr = null) {
    // A supplied defaultPrefix must be bound in the supplied or default manager, or element
    // lookups will not resolve.
    return new Tariff(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
  }

  /// <summary>
  /// Converts a <see cref="XmlElement" /> to a <see cref="global::Torrinix.Actors.Tariffs.Tariff" />
  /// </summary>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static Tariff GetTariffFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null) {
    // Locates the child element named propertyName, then parses it with the overload above.
    return xmlElement.GetObjectFromElement<global::Torrinix.Actors.Tariffs.Tariff>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetTariffFromElement);
  }

  /// <summary>
  /// Converts a <see cref="XmlElement" /> to a <see cref="global::Torrinix.Actors.Tariffs.Tariff" />?  It will not throw errors or jump out of processing the message.
  /// </summary>
  /// <exception cref="IndexOutOfRangeException">The XML was not a properly defined object.  Typically this is a missing additional property.</exception>
  /// <exception cref="ValidationException">Validation errors occurred</exception>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static Tariff TryGetTariffFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null) {
    // The Try form with the same namespace defaults as the strict reader.
    return xmlElement.TryGetObjectFromElement<global::Torrinix.Actors.Tariffs.Tariff>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetTariffFromElement);
  }

  /// <summary>
  /// Converts a <see cref="XmlElement" /> to a <see cref="global::Torrinix.Actors.Tariffs.Tariff" />[]
  /// </summary>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<Tariff> GetTariffArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null) {
    // Collects every child element named propertyName as a Tariff.
    return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetTariffFromElement);
  }

  /// <summary>
  /// Converts a <see cref="XmlElement" /> to <see cref="global::Torrinix.Actors.Tariffs.Tariff" />[]?  It will not throw errors or jump out of processing the message.
  /// </summary>
  /// <exception cref="IndexOutOfRangeException">The XML was not a properly defined object.  Typically this is a missing additional property.</exception>
  /// <exception cref="ValidationException">Validation errors occurred</exception>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<Tariff> TryGetTariffArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null) {
    // The Try form of the list reader.
    return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetTariffFromElement);
  }
}

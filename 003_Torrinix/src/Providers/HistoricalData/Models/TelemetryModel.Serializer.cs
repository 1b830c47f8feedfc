/*
 * Turns XML elements into TelemetryModel values through extension methods on XmlElement. The
 * overload taking only an element calls the TelemetryModel constructor directly. The other four
 * look up a named property through generic single-object and array helpers, passing that overload
 * as the allocator that builds each model.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

#pragma warning disable CS1591

namespace Torrinix.Providers.HistoricalData.Models;

// TypeParentName:TelemetryModel

public static class TelemetryModelXmlSerializer
{
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static TelemetryModel GetTelemetryModelFromElement(this XmlElement xmlElement, string defaultPrefix = null, XmlNamespaceManager nsmgr = null){
      // A null prefix becomes "ns" and a null manager comes from the element's
      // DefaultNamespaceManager; every overload here applies the same fallbacks before handing
      // off.
      return new(xmlElement, defaultPrefix:  defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager());
  }

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static TelemetryModel GetTelemetryModelFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null){
      // The helper receives the property name and the element-only overload, so this class only
      // turns the selected element into a TelemetryModel.
      return xmlElement.GetObjectFromElement(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager(), allocator: GetTelemetryModelFromElement);
  }

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static TelemetryModel TryGetTelemetryModelFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null){
      return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager(), allocator: GetTelemetryModelFromElement);
  }

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<TelemetryModel> GetTelemetryModelArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null){
      // The array helpers take the same allocator as the single-value overloads and return an
      // IReadOnlyList of models.
      return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager(), allocator: GetTelemetryModelFromElement);
  }

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<TelemetryModel> TryGetTelemetryModelArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null){
      return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager(), allocator: GetTelemetryModelFromElement);
  }
}

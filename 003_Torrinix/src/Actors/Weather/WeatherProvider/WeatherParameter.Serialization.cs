/*
 * Reads WeatherParameter values from JSON and XML by passing WeatherParameter as the type argument
 * to the generic string-enum helpers, so no constructor is involved here as it is for the record
 * types. The JSON side covers the element itself, a named property, lists and Try forms. The XML
 * side has the same forms for child elements and adds attribute forms. The XML overloads take
 * defaultPrefix and nsmgr as required non-nullable parameters: the prefix still falls back to "ns"
 * if a null arrives at runtime, but nsmgr is passed on unchanged with no DefaultNamespaceManager
 * fallback, so callers must supply one.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Weather.WeatherProvider;

#region JSON Serializer

public static class WeatherParameterJsonSerializer
{
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static WeatherParameter GetWeatherParameter(this JsonElement element)
  {
    // Reads the element's own value with no property lookup, which is the form the array readers
    // need for each item.
    return element.GetStringEnum<WeatherParameter>();
  }

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static WeatherParameter GetWeatherParameter(this JsonElement element, string propertyName)
  {
    return element.GetStringEnum<WeatherParameter>(propertyName);
  }

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static WeatherParameter? TryGetWeatherParameter(this JsonElement element, string propertyName)
  {
    return element.TryGetStringEnum<WeatherParameter>(propertyName);
  }

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<WeatherParameter> GetWeatherParameterArray(this JsonElement element)
  {
    return element.GetStringEnumArray<WeatherParameter>();
  }

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<WeatherParameter> GetWeatherParameterArray(this JsonElement element, string propertyName)
  {
    return element.GetStringEnumArray<WeatherParameter>(propertyName);
  }

  /// <summary>
  /// The single-value Try returns a nullable WeatherParameter, but this list Try declares a
  /// non-nullable IReadOnlyList.
  /// </summary>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<WeatherParameter> TryGetWeatherParameterArray(this JsonElement element, string propertyName)
  {
    return element.TryGetStringEnumArray<WeatherParameter>(propertyName);
  }
}

#endregion

#region Xml Serializer

public static class WeatherParameterXmlSerializer
{
  /// <summary>
  /// This is the only XML overload without a prefix or namespace manager, since it reads the given
  /// element's own value instead of looking up a named child.
  /// </summary>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static WeatherParameter GetWeatherParameterFromElement(this XmlElement element)
  {
    return element.GetStringEnumFromElement<WeatherParameter>();
  }

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static WeatherParameter GetWeatherParameterFromElement(this XmlElement element, string propertyName, string defaultPrefix,
    XmlNamespaceManager nsmgr)
  {
    // defaultPrefix is declared non-nullable, yet the "ns" fallback is kept, so a null passed from
    // code without nullable checks still resolves to "ns".
    return element.GetStringEnumFromElement<WeatherParameter>(propertyName, defaultPrefix ?? "ns", nsmgr);
  }

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static WeatherParameter? TryGetWeatherParameterFromElement(this XmlElement element, string propertyName, string defaultPrefix,
    XmlNamespaceManager nsmgr)
  {
    return element.TryGetStringEnumFromElement<WeatherParameter>(propertyName, defaultPrefix ?? "ns", nsmgr);
  }

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<WeatherParameter> GetWeatherParameterArrayFromElement(this XmlElement element, string propertyName, string defaultPrefix,
    XmlNamespaceManager nsmgr)
  {
    return element.GetStringEnumArrayFromElement<WeatherParameter>(propertyName, defaultPrefix ?? "ns", nsmgr);
  }

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<WeatherParameter> TryGetWeatherParameterArrayFromElement(this XmlElement element, string propertyName, string defaultPrefix,
    XmlNamespaceManager nsmgr)
  {
    return element.TryGetStringEnumArrayFromElement<WeatherParameter>(propertyName, defaultPrefix ?? "ns", nsmgr);
  }

  /// <summary>
  /// The attribute forms read propertyName from the element's attributes instead of a child
  /// element, with the same prefix fallback and a manager that the caller must supply.
  /// </summary>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static WeatherParameter GetWeatherParameterFromAttribute(this XmlElement element, string propertyName, string defaultPrefix,
    XmlNamespaceManager nsmgr)
  {
    return element.GetStringEnumFromAttribute<WeatherParameter>(propertyName, defaultPrefix ?? "ns", nsmgr);
  }

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static WeatherParameter? TryGetWeatherParameterFromAttribute(this XmlElement element, string propertyName, string defaultPrefix,
    XmlNamespaceManager nsmgr)
  {
    return element.TryGetStringEnumFromAttribute<WeatherParameter>(propertyName, defaultPrefix ?? "ns", nsmgr);
  }

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<WeatherParameter> GetWeatherParameterArrayFromAttribute(this XmlElement element, string propertyName, string defaultPrefix,
    XmlNamespaceManager nsmgr)
  {
    return element.GetStringEnumArrayFromAttribute<WeatherParameter>(propertyName, defaultPrefix ?? "ns", nsmgr);
  }

  /// <summary>
  /// Like its JSON counterpart, this Try list reader declares a non-nullable return type.
  /// </summary>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<WeatherParameter> TryGetWeatherParameterArrayFromAttribute(this XmlElement element, string propertyName, string defaultPrefix,
    XmlNamespaceManager nsmgr)
  {
    return element.TryGetStringEnumArrayFromAttribute<WeatherParameter>(propertyName, defaultPrefix ?? "ns", nsmgr);
  }
}

#endregion

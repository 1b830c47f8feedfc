/*
 * Extension methods that build WeatherObservation records from JSON and XML elements: one record,
 * one record from a named child, or a list. Each JSON method passes the element to the record's
 * internal JSON constructor. It does so either directly or through a generic helper from
 * Torrinix.Text.Json, which applies the static lambda to the element it picks. The XML methods
 * follow the same pattern, but every path ends in the three-argument overload, which fills in the
 * prefix and namespace manager before calling the record's XML constructor. The Try-prefixed
 * methods differ from their partners only in which helper they call.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Sites.Weather
{
  public static class WeatherObservationJsonSerializer
  {
		#region json
		/// <summary>
		/// The record's JSON constructor is internal, so code outside the assembly can reach it
		/// only through this method or the overloads that call it.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static WeatherObservation GetWeatherObservation(this JsonElement element)
			=> new(element);
		
		/// <summary>
		/// The static lambda captures nothing, so no closure is allocated per call; the helper
		/// decides which element the lambda receives.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static WeatherObservation GetWeatherObservation(this JsonElement element, string propertyName)
			=> element.GetObject(propertyName, static e => e.GetWeatherObservation());

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static WeatherObservation TryGetWeatherObservation(this JsonElement element, string propertyName)
			=> element.TryGetObject(propertyName, static e => e.GetWeatherObservation());

		
		/// <summary>
		/// Unlike the two overloads below, this one takes no property name, so element itself is
		/// handed to the array helper.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<WeatherObservation> GetWeatherObservationArray(this JsonElement element)
			=> element.GetObjectArray(static e => e.GetWeatherObservation());

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<WeatherObservation> GetWeatherObservationArray(this JsonElement element, string propertyName)
			=> element.GetObjectArray(propertyName, static e => e.GetWeatherObservation());

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<WeatherObservation> TryGetWeatherObservationArray(this JsonElement element, string propertyName)
			=> element.TryGetObjectArray(propertyName, static e => e.GetWeatherObservation());
		#endregion json
	}

  public static class WeatherObservationXmlSerializer
  {
		#region xml
		/// <summary>
		/// With both optional arguments omitted, the constructor receives the prefix "ns" and the
		/// manager that DefaultNamespaceManager returns for this element.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static WeatherObservation GetWeatherObservationFromElement(this XmlElement xmlElement, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
			=> new(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager());

		/// <summary>
		/// defaultPrefix and nsmgr are passed on possibly still null; the "ns" and
		/// DefaultNamespaceManager defaults are applied only when the helper invokes the overload
		/// above.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static WeatherObservation GetWeatherObservationFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
			=> xmlElement.GetObjectFromElement(propertyName, defaultPrefix, nsmgr, GetWeatherObservationFromElement);
		
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static WeatherObservation TryGetWeatherObservationFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
			=> xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix, nsmgr, GetWeatherObservationFromElement);

		
		/// <summary>
		/// Unlike the JSON side, the XML side has no array overload without a property name, so XML
		/// lists are only read through a named child.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<WeatherObservation> GetWeatherObservationArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
			=> xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix, nsmgr, GetWeatherObservationFromElement);
		
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<WeatherObservation> TryGetWeatherObservationArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
			=> xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix, nsmgr, GetWeatherObservationFromElement);
		#endregion xml
	}
}

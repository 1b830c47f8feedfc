/*
 * Turns XML elements into SelmelixWeatherForecastResponse objects, one at a time or as a read-only
 * list, and either from the element itself or from a child found by property name. Each overload
 * fills in a missing prefix with "ns" and a missing namespace manager with one built by
 * DefaultNamespaceManager, then passes the work to the response constructor or to the generic
 * XmlElement helpers. Those helpers get this class's element-to-object method as the converter for
 * each child they find.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Xml;
using System.Text.Json;
using System.Runtime.CompilerServices;
using Torrinix;
using Torrinix.Configuration;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Caching.Memory;
namespace Torrinix.Actors.Devices.Selmelix
{
	/// <summary>
	/// Extension helpers that build SelmelixWeatherForecastResponse objects from XML, defaulting to
	/// prefix "ns" bound to the IEEE 2030.5 namespace when the caller passes none.
	/// </summary>
	public static class SelmelixWeatherForecastResponseXmlSerializer
	{
		[MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
		public static SelmelixWeatherForecastResponse GetSelmelixWeatherForecastResponseFromElement(this XmlElement xmlElement, String defaultPrefix = null, XmlNamespaceManager nsmgr = null)
		{
			// The two defaults are applied separately. A caller that gives a prefix but no manager
			// still gets a manager built for prefix "ns" and "urn:ieee:std:2030.5:ns", not for the
			// prefix it supplied.
			return new SelmelixWeatherForecastResponse(xmlElement,defaultPrefix ?? "ns",nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
		}

		[MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
		public static SelmelixWeatherForecastResponse GetSelmelixWeatherForecastResponseFromElement(this XmlElement xmlElement, String propertyName, String defaultPrefix = null, XmlNamespaceManager nsmgr = null)
		{
			// Hands the child lookup to the generic helper and passes the element-to-object
			// overload as a method group, so each located child is built by the same constructor
			// path used above.
			return xmlElement.GetObjectFromElement<SelmelixWeatherForecastResponse>(propertyName,defaultPrefix ?? "ns",nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),GetSelmelixWeatherForecastResponseFromElement);
		}

		[MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
		public static SelmelixWeatherForecastResponse TryGetSelmelixWeatherForecastResponseFromElement(this XmlElement xmlElement, String propertyName, String defaultPrefix = null, XmlNamespaceManager nsmgr = null)
		{
			// Same resolution and converter as the strict lookup, but routed through the Try
			// helper. What a missing or unreadable child yields is decided by that helper.
			return xmlElement.TryGetObjectFromElement<SelmelixWeatherForecastResponse>(propertyName,defaultPrefix ?? "ns",nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),GetSelmelixWeatherForecastResponseFromElement);
		}

		[MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<SelmelixWeatherForecastResponse> GetSelmelixWeatherForecastResponseArrayFromElement(this XmlElement xmlElement, String propertyName, String defaultPrefix = null, XmlNamespaceManager nsmgr = null)
		{
			// The list form reuses the converter for each child the array helper returns and
			// exposes the results only as an IReadOnlyList, so callers cannot add to or replace
			// items.
			return xmlElement.GetObjectArrayFromElement<SelmelixWeatherForecastResponse>(propertyName,defaultPrefix ?? "ns",nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),GetSelmelixWeatherForecastResponseFromElement);
		}

		[MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<SelmelixWeatherForecastResponse> TryGetSelmelixWeatherForecastResponseArrayFromElement(this XmlElement xmlElement, String propertyName, String defaultPrefix = null, XmlNamespaceManager nsmgr = null)
		{
			// Try counterpart of the list lookup. It shares the same prefix and manager defaults
			// as every other overload here.
			return xmlElement.TryGetObjectArrayFromElement<SelmelixWeatherForecastResponse>(propertyName,defaultPrefix ?? "ns",nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),GetSelmelixWeatherForecastResponseFromElement);
		}
	}
}

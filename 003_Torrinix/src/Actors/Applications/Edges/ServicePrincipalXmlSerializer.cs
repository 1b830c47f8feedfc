/*
 * Extension methods that read ServicePrincipal values out of an XmlElement. The first overload
 * builds one directly from the element it is given. The other four each pass a property name to a
 * generic helper (single or array, plain or Try) and hand over the first overload as the converter
 * for the element found. Every overload fills in the same defaults first, so a caller can omit
 * both the prefix and the namespace manager.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using static System.Xml.Serialization.XmlElementExtensions;

namespace Torrinix.Actors.Applications.Edges
{
	public static class ServicePrincipalXmlSerializer
	{
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static ServicePrincipal GetServicePrincipalFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
		{
			// When no prefix is given, "ns" is used, and the default manager binds that same "ns"
			// to the IEEE 2030.5 namespace, so the two defaults stay in step. A caller-supplied
			// prefix with no manager is bound to that namespace in the default manager instead.
			return new ServicePrincipal(xmlElement, defaultPrefix ?? "ns", nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, defaultPrefix ?? "ns", "urn:ieee:std:2030.5:ns"));
		}

		/// <summary>
		/// Finds the element for propertyName through the generic helper and hands over
		/// GetServicePrincipalFromElement as the method group that turns the found element into a
		/// ServicePrincipal.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static ServicePrincipal GetServicePrincipalFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
		{
			return xmlElement.GetObjectFromElement<ServicePrincipal>(propertyName, defaultPrefix ?? "ns", nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, defaultPrefix ?? "ns", "urn:ieee:std:2030.5:ns"), GetServicePrincipalFromElement);
		}

		/// <summary>
		/// Goes through the Try helper instead, so what comes back when propertyName is absent is
		/// decided there, not here.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static ServicePrincipal TryGetServicePrincipalFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
		{
			return xmlElement.TryGetObjectFromElement<ServicePrincipal>(propertyName, defaultPrefix ?? "ns", nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, defaultPrefix ?? "ns", "urn:ieee:std:2030.5:ns"), GetServicePrincipalFromElement);
		}

		/// <summary>
		/// Returns every matching element as an IReadOnlyList, each built by the same converter as
		/// the single-element overloads.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<ServicePrincipal> GetServicePrincipalArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
		{
			return xmlElement.GetObjectArrayFromElement<ServicePrincipal>(propertyName, defaultPrefix ?? "ns", nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, defaultPrefix ?? "ns", "urn:ieee:std:2030.5:ns"), GetServicePrincipalFromElement);
		}

		/// <summary>
		/// Array form of the Try lookup, using the same prefix and namespace defaults as the other
		/// overloads.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<ServicePrincipal> TryGetServicePrincipalArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
		{
			return xmlElement.TryGetObjectArrayFromElement<ServicePrincipal>(propertyName, defaultPrefix ?? "ns", nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, defaultPrefix ?? "ns", "urn:ieee:std:2030.5:ns"), GetServicePrincipalFromElement);
		}
	}
}

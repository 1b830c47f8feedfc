/*
 * Reads ResetSubsystemType values from XML, either from child elements through
 * XmlElementExtensions or from attributes through XmlAttributeExtensions. Each source offers
 * single and list reads, in strict and Try forms. Every method only forwards to the generic
 * string-enum helper. A null prefix becomes "ns", but the namespace manager is passed through
 * exactly as the caller gave it. This differs from the forecast-response helpers, which build a
 * manager when none is supplied.
 */
using System.Xml.Serialization;
using System;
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
	public static class ResetSubsystemTypeXmlSerializer
	{
		[MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
		public static ResetSubsystemType GetResetSubsystemTypeFromElement(this XmlElement element)
		{
			// Takes no prefix or manager, because it converts the text of the element it is called
			// on instead of looking up a named child.
			return XmlElementExtensions.GetStringEnumFromElement<ResetSubsystemType>(element);
		}

		[MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
		public static ResetSubsystemType GetResetSubsystemTypeFromElement(this XmlElement element, String propertyName, String defaultPrefix, XmlNamespaceManager nsmgr)
		{
			// Only defaultPrefix is defaulted here. A null nsmgr reaches the helper unchanged, so
			// resolving a prefixed name depends on how that helper treats a null manager.
			return XmlElementExtensions.GetStringEnumFromElement<ResetSubsystemType>(element,propertyName,defaultPrefix ?? "ns",nsmgr);
		}

		[MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
		public static ResetSubsystemType? TryGetResetSubsystemTypeFromElement(this XmlElement element, String propertyName, String defaultPrefix, XmlNamespaceManager nsmgr)
		{
			// Returns a nullable enum, so the Try helper can signal that no value was read without
			// forcing a default member.
			return XmlElementExtensions.TryGetStringEnumFromElement<ResetSubsystemType>(element,propertyName,defaultPrefix ?? "ns",nsmgr);
		}

		[MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<ResetSubsystemType> GetResetSubsystemTypeArrayFromElement(this XmlElement element, String propertyName, String defaultPrefix, XmlNamespaceManager nsmgr)
		{
			// Reads the named child elements as a list of ResetSubsystemType, with the same prefix
			// rule as the single read.
			return XmlElementExtensions.GetStringEnumArrayFromElement<ResetSubsystemType>(element,propertyName,defaultPrefix ?? "ns",nsmgr);
		}

		[MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<ResetSubsystemType> TryGetResetSubsystemTypeArrayFromElement(this XmlElement element, String propertyName, String defaultPrefix, XmlNamespaceManager nsmgr)
		{
			// Try version of the child-element list read.
			return XmlElementExtensions.TryGetStringEnumArrayFromElement<ResetSubsystemType>(element,propertyName,defaultPrefix ?? "ns",nsmgr);
		}

		[MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
		public static ResetSubsystemType GetResetSubsystemTypeFromAttribute(this XmlElement element, String propertyName, String defaultPrefix, XmlNamespaceManager nsmgr)
		{
			// Takes the same parameters as the element read, but the helper looks for an attribute
			// named propertyName on this element instead of a child element.
			return XmlAttributeExtensions.GetStringEnumFromAttribute<ResetSubsystemType>(element,propertyName,defaultPrefix ?? "ns",nsmgr);
		}

		[MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
		public static ResetSubsystemType? TryGetResetSubsystemTypeFromAttribute(this XmlElement element, String propertyName, String defaultPrefix, XmlNamespaceManager nsmgr)
		{
			// Nullable attribute read. It follows the same "ns" prefix default and passes the
			// manager through unchanged.
			return XmlAttributeExtensions.TryGetStringEnumFromAttribute<ResetSubsystemType>(element,propertyName,defaultPrefix ?? "ns",nsmgr);
		}

		[MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<ResetSubsystemType> GetResetSubsystemTypeArrayFromAttribute(this XmlElement element, String propertyName, String defaultPrefix, XmlNamespaceManager nsmgr)
		{
			// Reads a list of enum values from the named attribute. How the attribute text is
			// split into items is left to the attribute helper.
			return XmlAttributeExtensions.GetStringEnumArrayFromAttribute<ResetSubsystemType>(element,propertyName,defaultPrefix ?? "ns",nsmgr);
		}

		[MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<ResetSubsystemType> TryGetResetSubsystemTypeArrayFromAttribute(this XmlElement element, String propertyName, String defaultPrefix, XmlNamespaceManager nsmgr)
		{
			// Try form of the attribute list read.
			return XmlAttributeExtensions.TryGetStringEnumArrayFromAttribute<ResetSubsystemType>(element,propertyName,defaultPrefix ?? "ns",nsmgr);
		}
	}
}

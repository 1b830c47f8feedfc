/*
 * Reads TransactionType values from XML through XmlElementExtensions for child elements and
 * through XmlAttributeExtensions for attributes. Each source has single and list forms in strict
 * and Try variants. Each method forwards directly, with only one change: a null prefix is replaced
 * by "ns". The namespace manager is never created here and always reaches the helper exactly as
 * passed, possibly null.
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
	public static class TransactionTypeXmlSerializer
	{
		[MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
		public static TransactionType GetTransactionTypeFromElement(this XmlElement element)
		{
			// Reads the element's own content, so it needs neither a name nor namespace
			// information.
			return XmlElementExtensions.GetStringEnumFromElement<TransactionType>(element);
		}

		[MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
		public static TransactionType GetTransactionTypeFromElement(this XmlElement element, String propertyName, String defaultPrefix, XmlNamespaceManager nsmgr)
		{
			// Finds the named child using the prefix, or "ns" when the prefix is null, together
			// with the caller's manager, and converts the child's text to TransactionType.
			return XmlElementExtensions.GetStringEnumFromElement<TransactionType>(element,propertyName,defaultPrefix ?? "ns",nsmgr);
		}

		[MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
		public static TransactionType? TryGetTransactionTypeFromElement(this XmlElement element, String propertyName, String defaultPrefix, XmlNamespaceManager nsmgr)
		{
			// A nullable return lets the Try helper report a child it could not read without
			// inventing an enum value.
			return XmlElementExtensions.TryGetStringEnumFromElement<TransactionType>(element,propertyName,defaultPrefix ?? "ns",nsmgr);
		}

		[MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<TransactionType> GetTransactionTypeArrayFromElement(this XmlElement element, String propertyName, String defaultPrefix, XmlNamespaceManager nsmgr)
		{
			// Returns the named children's values as a read-only list of TransactionType.
			return XmlElementExtensions.GetStringEnumArrayFromElement<TransactionType>(element,propertyName,defaultPrefix ?? "ns",nsmgr);
		}

		[MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<TransactionType> TryGetTransactionTypeArrayFromElement(this XmlElement element, String propertyName, String defaultPrefix, XmlNamespaceManager nsmgr)
		{
			// Try version of the child list read, with the same prefix rule.
			return XmlElementExtensions.TryGetStringEnumArrayFromElement<TransactionType>(element,propertyName,defaultPrefix ?? "ns",nsmgr);
		}

		[MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
		public static TransactionType GetTransactionTypeFromAttribute(this XmlElement element, String propertyName, String defaultPrefix, XmlNamespaceManager nsmgr)
		{
			// Uses the attribute helper, so propertyName names an attribute on this element rather
			// than a child element.
			return XmlAttributeExtensions.GetStringEnumFromAttribute<TransactionType>(element,propertyName,defaultPrefix ?? "ns",nsmgr);
		}

		[MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
		public static TransactionType? TryGetTransactionTypeFromAttribute(this XmlElement element, String propertyName, String defaultPrefix, XmlNamespaceManager nsmgr)
		{
			// Nullable attribute read, for attributes that may not be present.
			return XmlAttributeExtensions.TryGetStringEnumFromAttribute<TransactionType>(element,propertyName,defaultPrefix ?? "ns",nsmgr);
		}

		[MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<TransactionType> GetTransactionTypeArrayFromAttribute(this XmlElement element, String propertyName, String defaultPrefix, XmlNamespaceManager nsmgr)
		{
			// Reads a list of TransactionType values from one named attribute. How the text is
			// split is up to the attribute helper.
			return XmlAttributeExtensions.GetStringEnumArrayFromAttribute<TransactionType>(element,propertyName,defaultPrefix ?? "ns",nsmgr);
		}

		[MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<TransactionType> TryGetTransactionTypeArrayFromAttribute(this XmlElement element, String propertyName, String defaultPrefix, XmlNamespaceManager nsmgr)
		{
			// Try form of the attribute list read.
			return XmlAttributeExtensions.TryGetStringEnumArrayFromAttribute<TransactionType>(element,propertyName,defaultPrefix ?? "ns",nsmgr);
		}
	}
}

/*
 * Converts XML content to PaymentModes, and lists of it, by forwarding to generic string-enum
 * helpers with parallel element and attribute forms. Apart from the parameterless overload, each
 * method takes a property name, substitutes "ns" for a null prefix and hands nsmgr on unchanged,
 * even when null. Try forms return nullable results.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.HesApplications;

public static class PaymentModesXmlSerializer
{
	/// <summary>
	/// Reads the enum from this element's own content; no prefix or namespace manager is involved.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static PaymentModes GetPaymentModesFromElement(this XmlElement element)
	{
		return element.GetStringEnumFromElement<PaymentModes>();
	}

	/// <summary>
	/// Element-based read of propertyName; the prefix becomes "ns" when null.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static PaymentModes GetPaymentModesFromElement(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager? nsmgr)
	{
		return element.GetStringEnumFromElement<PaymentModes>(propertyName, defaultPrefix ?? "ns", nsmgr);
	}

	/// <summary>
	/// Nullable counterpart of the element read, backed by TryGetStringEnumFromElement.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static PaymentModes? TryGetPaymentModesFromElement(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager? nsmgr)
	{
		return element.TryGetStringEnumFromElement<PaymentModes>(propertyName, defaultPrefix ?? "ns", nsmgr);
	}

	/// <summary>
	/// Element-based list reader returning a read-only list.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<PaymentModes> GetPaymentModesArrayFromElement(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager? nsmgr)
	{
		return element.GetStringEnumArrayFromElement<PaymentModes>(propertyName, defaultPrefix ?? "ns", nsmgr);
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<PaymentModes>? TryGetPaymentModesArrayFromElement(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager? nsmgr)
	{
		return element.TryGetStringEnumArrayFromElement<PaymentModes>(propertyName, defaultPrefix ?? "ns", nsmgr);
	}

	/// <summary>
	/// Attribute-based read with the same signature and defaults as the element form; only the
	/// helper differs.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static PaymentModes GetPaymentModesFromAttribute(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager? nsmgr)
	{
		return element.GetStringEnumFromAttribute<PaymentModes>(propertyName, defaultPrefix ?? "ns", nsmgr);
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static PaymentModes? TryGetPaymentModesFromAttribute(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager? nsmgr)
	{
		return element.TryGetStringEnumFromAttribute<PaymentModes>(propertyName, defaultPrefix ?? "ns", nsmgr);
	}

	/// <summary>
	/// Attribute-based list reader, returned as a read-only list.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<PaymentModes> GetPaymentModesArrayFromAttribute(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager? nsmgr)
	{
		return element.GetStringEnumArrayFromAttribute<PaymentModes>(propertyName, defaultPrefix ?? "ns", nsmgr);
	}

	/// <summary>
	/// Nullable attribute-list variant, backed by TryGetStringEnumArrayFromAttribute.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<PaymentModes>? TryGetPaymentModesArrayFromAttribute(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager? nsmgr)
	{
		return element.TryGetStringEnumArrayFromAttribute<PaymentModes>(propertyName, defaultPrefix ?? "ns", nsmgr);
	}
}

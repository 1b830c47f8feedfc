/*
 * Extension methods that read ChargingProfilePurpose enum values from an XmlElement, taking them
 * from the element itself, from a named child element or from a named attribute, either one at a
 * time or as lists. Each method forwards to the matching generic string-enum helper with
 * ChargingProfilePurpose as the type argument, so parsing and error handling live in those
 * helpers. A null defaultPrefix is replaced by "ns" before forwarding. The namespace manager is
 * passed through unchanged, unlike the LogParametersType readers, which build a default one when
 * none is given.
 */
namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Graph;

public static class ChargingProfilePurposeXmlSerializer
{
	/// <summary>
	/// Reads the enum from this element's own content, so no property name, prefix or namespace
	/// manager is involved.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static ChargingProfilePurpose GetChargingProfilePurposeFromElement(this XmlElement element)
	{
		return element.GetStringEnumFromElement<ChargingProfilePurpose>();
	}

	/// <summary>
	/// Reads the value from the child element named propertyName; for example, a null defaultPrefix
	/// reaches the helper as "ns".
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static ChargingProfilePurpose GetChargingProfilePurposeFromElement(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
	{
		return element.GetStringEnumFromElement<ChargingProfilePurpose>(propertyName, defaultPrefix ?? "ns", nsmgr);
	}

	/// <summary>
	/// Unlike the Get form, the result type is nullable, so callers must be ready for null instead
	/// of an enum member.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static ChargingProfilePurpose? TryGetChargingProfilePurposeFromElement(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
	{
		return element.TryGetStringEnumFromElement<ChargingProfilePurpose>(propertyName, defaultPrefix ?? "ns", nsmgr);
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<ChargingProfilePurpose> GetChargingProfilePurposeArrayFromElement(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
	{
		return element.GetStringEnumArrayFromElement<ChargingProfilePurpose>(propertyName, defaultPrefix ?? "ns", nsmgr);
	}

	/// <summary>
	/// The return type is a non-nullable list here, unlike TryGetLogParametersTypeArrayFromElement,
	/// so the annotation gives callers no null to check.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<ChargingProfilePurpose> TryGetChargingProfilePurposeArrayFromElement(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
	{
		return element.TryGetStringEnumArrayFromElement<ChargingProfilePurpose>(propertyName, defaultPrefix ?? "ns", nsmgr);
	}

	/// <summary>
	/// The attribute readers mirror the element readers but take the value from an attribute of
	/// this element named propertyName.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static ChargingProfilePurpose GetChargingProfilePurposeFromAttribute(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
	{
		return element.GetStringEnumFromAttribute<ChargingProfilePurpose>(propertyName, defaultPrefix ?? "ns", nsmgr);
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static ChargingProfilePurpose? TryGetChargingProfilePurposeFromAttribute(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
	{
		return element.TryGetStringEnumFromAttribute<ChargingProfilePurpose>(propertyName, defaultPrefix ?? "ns", nsmgr);
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<ChargingProfilePurpose> GetChargingProfilePurposeArrayFromAttribute(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
	{
		return element.GetStringEnumArrayFromAttribute<ChargingProfilePurpose>(propertyName, defaultPrefix ?? "ns", nsmgr);
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<ChargingProfilePurpose> TryGetChargingProfilePurposeArrayFromAttribute(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
	{
		return element.TryGetStringEnumArrayFromAttribute<ChargingProfilePurpose>(propertyName, defaultPrefix ?? "ns", nsmgr);
	}
}

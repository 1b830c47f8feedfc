/*
 * Extension methods that read DataTransferStatus from an XmlElement by forwarding to generic
 * string-enum helpers. The FromElement forms go through XmlElementExtensions, and the
 * FromAttribute forms go through XmlAttributeExtensions, with the same argument shape. Every
 * overload that takes a prefix replaces a null defaultPrefix with "ns" before the call, so the
 * helper never receives a null prefix. The namespace manager is passed through unchanged. Get
 * forms return a value or a list, and Try forms return a nullable value or a list.
 */
namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

using System.Xml;
using System.Runtime.CompilerServices;

public static class DataTransferStatusXmlSerializer
{
	/// <summary>
	/// This is the only overload with no property name, prefix or namespace manager, and it hands
	/// the element alone to the helper.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static DataTransferStatus GetDataTransferStatusFromElement(this XmlElement element)
		=> System.Xml.Serialization.XmlElementExtensions.GetStringEnumFromElement<DataTransferStatus>(element);

	/// <summary>
	/// Example: a call with propertyName "status" and a null defaultPrefix reaches the helper as
	/// ("status", "ns", nsmgr). A caller-supplied prefix such as "p" is passed on as it is.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static DataTransferStatus GetDataTransferStatusFromElement(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
		=> System.Xml.Serialization.XmlElementExtensions.GetStringEnumFromElement<DataTransferStatus>(element, propertyName, defaultPrefix ?? "ns", nsmgr);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static DataTransferStatus? TryGetDataTransferStatusFromElement(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
		=> System.Xml.Serialization.XmlElementExtensions.TryGetStringEnumFromElement<DataTransferStatus>(element, propertyName, defaultPrefix ?? "ns", nsmgr);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<DataTransferStatus> GetDataTransferStatusArrayFromElement(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
		=> System.Xml.Serialization.XmlElementExtensions.GetStringEnumArrayFromElement<DataTransferStatus>(element, propertyName, defaultPrefix ?? "ns", nsmgr);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<DataTransferStatus> TryGetDataTransferStatusArrayFromElement(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
		=> System.Xml.Serialization.XmlElementExtensions.TryGetStringEnumArrayFromElement<DataTransferStatus>(element, propertyName, defaultPrefix ?? "ns", nsmgr);

	/// <summary>
	/// Argument handling is the same as in the element forms, including the "ns" fallback, but the
	/// read goes through the attribute helper.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static DataTransferStatus GetDataTransferStatusFromAttribute(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
		=> System.Xml.Serialization.XmlAttributeExtensions.GetStringEnumFromAttribute<DataTransferStatus>(element, propertyName, defaultPrefix ?? "ns", nsmgr);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static DataTransferStatus? TryGetDataTransferStatusFromAttribute(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
		=> System.Xml.Serialization.XmlAttributeExtensions.TryGetStringEnumFromAttribute<DataTransferStatus>(element, propertyName, defaultPrefix ?? "ns", nsmgr);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<DataTransferStatus> GetDataTransferStatusArrayFromAttribute(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
		=> System.Xml.Serialization.XmlAttributeExtensions.GetStringEnumArrayFromAttribute<DataTransferStatus>(element, propertyName, defaultPrefix ?? "ns", nsmgr);

	/// <summary>
	/// Like the Try array form for elements, this returns a non-nullable list type, in contrast to
	/// the nullable single-value Try forms.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<DataTransferStatus> TryGetDataTransferStatusArrayFromAttribute(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
		=> System.Xml.Serialization.XmlAttributeExtensions.TryGetStringEnumArrayFromAttribute<DataTransferStatus>(element, propertyName, defaultPrefix ?? "ns", nsmgr);
}

/*
 * Builds Curve objects from XML: one overload wraps the given element in a new Curve, and the
 * others give a property name to generic object helpers, passing GetCurveFromElement as the
 * converter for each node found. Prefix and namespace manager are both optional. A null prefix
 * becomes "ns", and a null manager is replaced by one that DefaultNamespaceManager builds from
 * prefix "ns" and the IEEE 2030.5 namespace URI.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;
using ns = Torrinix.Actors.Devices.Selmelix.Controls;


namespace Torrinix.Actors.Devices.Selmelix.Controls;


public static class CurveXmlSerializer
{
	/// <summary>
	/// When nsmgr is null a new manager is built on each call, so a caller reading many curves can
	/// pass one in to avoid rebuilding it every time.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static Curve GetCurveFromElement(this XmlElement xmlElement,
		string? defaultPrefix = default,
		XmlNamespaceManager? nsmgr = default)
		=> new(
			xmlElement,
			defaultPrefix: defaultPrefix ?? "ns",
			nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns")
		);

	/// <summary>
	/// GetCurveFromElement is passed as a method group, and the compiler binds whichever overload
	/// fits the helper's delegate parameter.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static Curve GetCurveFromElement(this XmlElement xmlElement, string propertyName,
		string? defaultPrefix = default,
		XmlNamespaceManager? nsmgr = default)
		=> xmlElement.GetObjectFromElement(propertyName,
			defaultPrefix: defaultPrefix ?? "ns",
			nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
			GetCurveFromElement
		);

	/// <summary>
	/// The Try single read returns a nullable Curve, using the same prefix and manager fallbacks as
	/// the overload above.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static Curve? TryGetCurveFromElement(this XmlElement xmlElement, string propertyName,
		string? defaultPrefix = default,
		XmlNamespaceManager? nsmgr = default)
		=> xmlElement.TryGetObjectFromElement(propertyName,
			defaultPrefix: defaultPrefix ?? "ns",
			nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
			GetCurveFromElement
		);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<Curve> GetCurveArrayFromElement(this XmlElement xmlElement, string propertyName,
		string? defaultPrefix = default,
		XmlNamespaceManager? nsmgr = default)
		=> xmlElement.GetObjectArrayFromElement(propertyName,
			defaultPrefix: defaultPrefix ?? "ns",
			nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
			GetCurveFromElement
		);

	/// <summary>
	/// Unlike the enum serializers, this Try array read returns a nullable list.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<Curve>? TryGetCurveArrayFromElement(this XmlElement xmlElement, string propertyName,
		string? defaultPrefix = default,
		XmlNamespaceManager? nsmgr = default)
		=> xmlElement.TryGetObjectArrayFromElement(propertyName,
			defaultPrefix: defaultPrefix ?? "ns",
			nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
			GetCurveFromElement
		);
}

/*
 * XML extension readers for LogParametersType that supply defaults before delegating. A null
 * prefix becomes "ns", and a null namespace manager is replaced by one from
 * DefaultNamespaceManager that maps "ns" to urn:ieee:std:2030.5:ns. The single-element reader
 * calls the internal XmlElement constructor. The named-property and array readers pass that reader
 * as a method group to the generic object helpers.
 */
namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

public static class LogParametersTypeXmlSerializer
{
	/// <summary>
	/// Reads the fields from the children of xmlElement itself; for example, calling it with no
	/// prefix or manager resolves to the prefix "ns" bound to urn:ieee:std:2030.5:ns.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static LogParametersType GetLogParametersTypeFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
	{
		return new LogParametersType(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
	}

	/// <summary>
	/// The defaults are resolved here before the helper is called, so the prefix and manager handed
	/// on to the helper are never null.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static LogParametersType GetLogParametersTypeFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
	{
		return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetLogParametersTypeFromElement);
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static LogParametersType? TryGetLogParametersTypeFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
	{
		return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetLogParametersTypeFromElement);
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<LogParametersType> GetLogParametersTypeArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
	{
		return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetLogParametersTypeFromElement);
	}

	/// <summary>
	/// The nullable list return type allows this variant to return null, unlike
	/// GetLogParametersTypeArrayFromElement.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<LogParametersType>? TryGetLogParametersTypeArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
	{
		return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetLogParametersTypeFromElement);
	}
}

/*
 * Reads a polymorphic HesApplicationRequest from XML by first reading the element's type
 * discriminator and then handing the same element to the reader for the matching concrete request.
 * The property-name overloads find a named child, or a list of children, through shared object
 * helpers and feed each one back into that dispatcher, so every path ends in the same switch.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.HesApplications;

public static class HesApplicationRequestXmlSerializer
{
	public static HesApplicationRequest GetHesApplicationRequestFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
	{
		// The namespace manager built here serves only the discriminator lookup. Each branch
		// receives the caller's nsmgr unchanged, possibly null, with the prefix defaulted to "ns".
		// A value outside the nine listed cases throws a JsonException that quotes it.
		return xmlElement.GetHesApplicationRequestTypeFromElement("type", defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(defaultPrefix ?? "ns")) switch
		{
			HesApplicationRequestType.CleanControlDataRequest => xmlElement.GetHesApplicationCleanControlDataRequestFromElement(defaultPrefix ?? "ns", nsmgr),
			HesApplicationRequestType.ControlEarningsUpdateRequest => xmlElement.GetHesApplicationControlEarningsUpdateRequestFromElement(defaultPrefix ?? "ns", nsmgr),
			HesApplicationRequestType.ControlRequest => xmlElement.GetHesApplicationControlRequestFromElement(defaultPrefix ?? "ns", nsmgr),
			HesApplicationRequestType.ControlStatusChanged => xmlElement.GetHesApplicationControlStatusChangedRequestFromElement(defaultPrefix ?? "ns", nsmgr),
			HesApplicationRequestType.EchoRequest => xmlElement.GetHesApplicationEchoRequestFromElement(defaultPrefix ?? "ns", nsmgr),
			HesApplicationRequestType.GetControlsRequest => xmlElement.GetHesApplicationGetControlsRequestFromElement(defaultPrefix ?? "ns", nsmgr),
			HesApplicationRequestType.HesApplicationGetControlSummaryRequest => xmlElement.GetHesApplicationGetControlSummaryRequestFromElement(defaultPrefix ?? "ns", nsmgr),
			HesApplicationRequestType.HeartbeatRequest => xmlElement.GetHesApplicationInstallationHeartbeatRequestFromElement(defaultPrefix ?? "ns", nsmgr),
			HesApplicationRequestType.HesApplicationListControlSummaryRequest => xmlElement.GetHesApplicationListControlSummaryRequestFromElement(defaultPrefix ?? "ns", nsmgr),
			var discriminator => throw new JsonException($"Invalid virtual discriminator: '{discriminator}'.")
		};
	}

	/// <summary>
	/// When nsmgr is null, the fallback binds the prefix "ns" to the IEEE 2030.5 namespace URN,
	/// even if another defaultPrefix was given. The dispatcher method group is passed to
	/// GetObjectFromElement as the parser.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static HesApplicationRequest GetHesApplicationRequestFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
	{
		return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetHesApplicationRequestFromElement);
	}

	/// <summary>
	/// Same lookup as above, but through TryGetObjectFromElement, which gives a nullable result.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static HesApplicationRequest? TryGetHesApplicationRequestFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
	{
		return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetHesApplicationRequestFromElement);
	}

	/// <summary>
	/// Collects the children named propertyName into a read-only list, parsing each with the
	/// dispatcher and using the same namespace fallback.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<HesApplicationRequest> GetHesApplicationRequestArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
	{
		return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetHesApplicationRequestFromElement);
	}

	/// <summary>
	/// Nullable-list variant of the array reader, backed by TryGetObjectArrayFromElement.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<HesApplicationRequest>? TryGetHesApplicationRequestArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
	{
		return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetHesApplicationRequestFromElement);
	}
}

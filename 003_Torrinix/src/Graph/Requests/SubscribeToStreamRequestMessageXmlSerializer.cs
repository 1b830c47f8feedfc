/*
 * Extension methods on XmlElement that build SubscribeToStreamRequestMessage records from 2030.5
 * XML. The first overload calls the internal XML constructor, which reads the "request" child
 * before handing the element to the base. The named-child and array overloads pass that overload
 * as the converter to the shared XmlElement helpers. Every method replaces a null prefix with "ns"
 * and a null namespace manager with one from DefaultNamespaceManager that binds "ns" to
 * "urn:ieee:std:2030.5:ns".
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

#pragma warning disable CS0168

namespace Torrinix.Graph.Requests;

public static class SubscribeToStreamRequestMessageXmlSerializer
{
	#region GetSubscribeToStreamRequestMessageFromElement
	
	/// <summary>
	/// This is the base conversion the other overloads hand to the helpers. The constructor
	/// forwards nsmgr to the inner request read, so one manager serves both the envelope and the
	/// request.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static SubscribeToStreamRequestMessage GetSubscribeToStreamRequestMessageFromElement(this XmlElement xmlElement, string defaultPrefix = default, XmlNamespaceManager nsmgr = default)
	{
		// Only null triggers the fallbacks; an explicitly passed empty prefix reaches the
		// constructor unchanged.
		return new SubscribeToStreamRequestMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static SubscribeToStreamRequestMessage GetSubscribeToStreamRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = default, XmlNamespaceManager nsmgr = default)
	{
		return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSubscribeToStreamRequestMessageFromElement);
	}

	/// <summary>
	/// It takes the same arguments as the overload above and differs only in calling
	/// TryGetObjectFromElement.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static SubscribeToStreamRequestMessage TryGetSubscribeToStreamRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = default, XmlNamespaceManager nsmgr = default)
	{
		return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSubscribeToStreamRequestMessageFromElement);
	}

	/// <summary>
	/// It returns a read-only list type built by the shared helper, with each item made by the same
	/// converter.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<SubscribeToStreamRequestMessage> GetSubscribeToStreamRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = default, XmlNamespaceManager nsmgr = default)
	{
		return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSubscribeToStreamRequestMessageFromElement);
	}

	/// <summary>
	/// This is the Try counterpart of the array method above and has the same defaults and
	/// converter.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<SubscribeToStreamRequestMessage> TryGetSubscribeToStreamRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = default, XmlNamespaceManager nsmgr = default)
	{
		return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSubscribeToStreamRequestMessageFromElement);
	}
	#endregion
}

#pragma warning restore CS0168

/*
 * Turns XML elements in the IEEE 2030.5 namespace into GetNotificationMessage objects through
 * extension methods on XmlElement. The first overload calls the type's constructor directly. The
 * other four pass that overload as the converter to shared XmlElement helpers, which work on a
 * named child or on a list of children. Every method replaces a null prefix with "ns" and a null
 * namespace manager with one from DefaultNamespaceManager that binds "ns" to the 2030.5 namespace,
 * so callers may leave both out.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

#pragma warning disable CS0168

namespace Torrinix.Graph.Requests;

public static class GetNotificationMessageXmlSerializer
{
	#region GetNotificationMessageFromElement
	
	/// <summary>
	/// This is the base conversion that the named-child overloads hand to the helpers. A null nsmgr
	/// makes every call fetch a manager from DefaultNamespaceManager, so a caller converting many
	/// elements can pass one in and reuse it.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static GetNotificationMessage GetGetNotificationMessageFromElement(this XmlElement xmlElement, string defaultPrefix = default, XmlNamespaceManager nsmgr = default)
	{
		// Only null triggers these fallbacks; an empty prefix passed in explicitly is kept as it
		// is.
		return new GetNotificationMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static GetNotificationMessage GetGetNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = default, XmlNamespaceManager nsmgr = default)
	{
		return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetGetNotificationMessageFromElement);
	}

	/// <summary>
	/// It takes the same arguments as the overload above and differs only in calling
	/// TryGetObjectFromElement instead of GetObjectFromElement.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static GetNotificationMessage TryGetGetNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = default, XmlNamespaceManager nsmgr = default)
	{
		return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetGetNotificationMessageFromElement);
	}

	/// <summary>
	/// The result is typed as IReadOnlyList, so callers cannot add or remove items through that
	/// type.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<GetNotificationMessage> GetGetNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = default, XmlNamespaceManager nsmgr = default)
	{
		return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetGetNotificationMessageFromElement);
	}

	/// <summary>
	/// This is the Try counterpart of the array method above and has the same defaults and
	/// converter.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<GetNotificationMessage> TryGetGetNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = default, XmlNamespaceManager nsmgr = default)
	{
		return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetGetNotificationMessageFromElement);
	}
	#endregion
}

#pragma warning restore CS0168

using System.Collections.Generic;
using System.Xml;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;

namespace Torrinix.Actors.Sites.Requests;

/// <summary>
/// Xml serializer for <see cref="RemoveUtilityContractRequestMessage"/>
/// </summary>
public static class RemoveUtilityContractRequestMessageXmlSerializer
{
	/// <summary>
	/// Deserializes xml into <see cref="RemoveUtilityContractRequestMessage"/>
	/// </summary>
	/// <param name="xmlElement">The xml to deserialize</param>
	/// <param name="defaultPrefix">The default xml prefix</param>
	/// <param name="nsmgr">The xml name space manager</param>
	/// <returns>Instance of <see cref="RemoveUtilityContractRequestMessage"/></returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static RemoveUtilityContractRequestMessage GetRemoveUtilityContractRequestMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => new RemoveUtilityContractRequestMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

	/// <summary>
	/// Deserializes xml into <see cref="RemoveUtilityContractRequestMessage"/>
	/// </summary>
	/// <param name="xmlElement">The xml to deserialize</param>
	/// <param name="propertyName">The name of the xml element</param>
	/// <param name="defaultPrefix">The default xml prefix</param>
	/// <param name="nsmgr">The xml name space manager</param>
	/// <returns>Instance of <see cref="RemoveUtilityContractRequestMessage"/></returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static RemoveUtilityContractRequestMessage GetRemoveUtilityContractRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetRemoveUtilityContractRequestMessageFromElement);

	/// <summary>
	/// Deserializes xml into <see cref="RemoveUtilityContractRequestMessage"/>
	/// </summary>
	/// <param name="xmlElement">The xml to deserialize</param>
	/// <param name="propertyName">The name of the xml element</param>
	/// <param name="defaultPrefix">The default xml prefix</param>
	/// <param name="nsmgr">The xml name space manager</param>
	/// <returns>Instance of <see cref="RemoveUtilityContractRequestMessage"/></returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static RemoveUtilityContractRequestMessage? TryGetRemoveUtilityContractRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetRemoveUtilityContractRequestMessageFromElement);

	/// <summary>
	/// Deserializes xml into an array of <see cref="RemoveUtilityContractRequestMessage"/>
	/// </summary>
	/// <param name="xmlElement">The xml to deserialize</param>
	/// <param name="propertyName">The name of the xml element</param>
	/// <param name="defaultPrefix">The default xml prefix</param>
	/// <param name="nsmgr">The xml name space manager</param>
	/// <returns>Collection of <see cref="IReadOnlyList{RemoveUtilityContractRequestMessage}"/></returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<RemoveUtilityContractRequestMessage> GetRemoveUtilityContractRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetRemoveUtilityContractRequestMessageFromElement);

	/// <summary>
	/// Deserializes xml into an array of <see cref="RemoveUtilityContractRequestMessage"/>
	/// </summary>
	/// <param name="xmlElement">The xml to deserialize</param>
	/// <param name="propertyName">The name of the xml element</param>
	/// <param name="defaultPrefix">The default xml prefix</param>
	/// <param name="nsmgr">The xml name space manager</param>
	/// <returns>Collection of <see cref="IReadOnlyList{RemoveUtilityContractRequestMessage}"/></returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<RemoveUtilityContractRequestMessage>? TryGetRemoveUtilityContractRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetRemoveUtilityContractRequestMessageFromElement);
}

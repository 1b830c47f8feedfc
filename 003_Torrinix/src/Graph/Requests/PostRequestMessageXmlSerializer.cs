/*
 * Reads PostRequestMessage instances from XML through extension methods on XmlElement. The
 * single-element reader calls the message's internal XML constructor. That constructor first reads
 * the nested "request" child as a graph partition request, then the message's own attributes and
 * elements, all with one prefix and namespace manager. The remaining methods pass that reader to
 * generic object and array helpers keyed by a child element name. Before doing so they replace a
 * null prefix with "ns" and a null manager with the element's DefaultNamespaceManager.
 */
#nullable enable
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Graph.Requests;

/// <summary>
/// Defines Xml serializer extension methods for <see cref="PostRequestMessage"/> instances.
/// </summary>
public static class PostRequestMessageXmlSerializer
{
	/// <summary>
	/// When defaultPrefix is null, the constructor gets "ns", and that same "ns" is used both for
	/// the message's own members and for the nested "request" element.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static PostRequestMessage GetPostRequestMessageFromElement(this XmlElement xmlElement,
	                                                             string?         defaultPrefix = null,
	                                                             XmlNamespaceManager? nsmgr = null)
		=> new(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager());

	/// <summary>
	/// Finds the child named propertyName and parses it with the overload above. The already
	/// resolved prefix and manager are passed on, so the nested request is read with them too.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static PostRequestMessage GetPostRequestMessageFromElement(this XmlElement xmlElement, string propertyName,
	                                                             string?         defaultPrefix = null,
	                                                             XmlNamespaceManager? nsmgr = null)
		=> xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetPostRequestMessageFromElement);

	/// <summary>
	/// Performs the same lookup as the Get overload but is declared to return null, so callers must
	/// check the result before using it.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static PostRequestMessage? TryGetPostRequestMessageFromElement(this XmlElement xmlElement, string propertyName,
	                                                                 string?         defaultPrefix = null,
	                                                                 XmlNamespaceManager? nsmgr = null)
		=> xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetPostRequestMessageFromElement);


	/// <summary>
	/// Reads a list of request messages under propertyName. Each item is parsed by the
	/// single-element reader with the shared prefix and namespace manager.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<PostRequestMessage> GetPostRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName,
	                                                                                 string?         defaultPrefix = null,
	                                                                                 XmlNamespaceManager? nsmgr = null)
		=> xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetPostRequestMessageFromElement);

	/// <summary>
	/// Nullable form of the array reader. Supplying nsmgr skips the DefaultNamespaceManager call,
	/// because ?? evaluates its right side only when the left is null.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<PostRequestMessage>? TryGetPostRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName,
	                                                                                    string?         defaultPrefix = null,
	                                                                                    XmlNamespaceManager? nsmgr = null)
		=> xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetPostRequestMessageFromElement);
}

/*
 * Reads PostNotificationMessage instances out of XML through extension methods on XmlElement. The
 * single-element reader builds the message with its internal XML constructor. Every other method
 * passes that reader to a generic object or array helper, which applies it to the child element or
 * elements named by propertyName. Each method resolves its defaults before making the call: a null
 * prefix becomes "ns" and a null namespace manager becomes the element's DefaultNamespaceManager,
 * so the helpers never receive a null prefix.
 */
#nullable enable
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Graph.Requests;

/// <summary>
/// Defines Xml serializer extension methods for <see cref="PostNotificationMessage"/> instances.
/// </summary>
public static class PostNotificationMessageXmlSerializer
{
	/// <summary>
	/// Reads the message from xmlElement itself rather than from a child. Passing "" as
	/// defaultPrefix keeps the empty prefix, because ?? only replaces null.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static PostNotificationMessage GetPostNotificationMessageFromElement(this XmlElement xmlElement,
	                                                             string?         defaultPrefix = null,
	                                                             XmlNamespaceManager? nsmgr = null)
		=> new(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager());

	/// <summary>
	/// Finds the child named propertyName and parses it with the overload above. The prefix and
	/// namespace manager resolved here are passed along unchanged.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static PostNotificationMessage GetPostNotificationMessageFromElement(this XmlElement xmlElement, string propertyName,
	                                                             string?         defaultPrefix = null,
	                                                             XmlNamespaceManager? nsmgr = null)
		=> xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetPostNotificationMessageFromElement);

	/// <summary>
	/// Performs the same lookup as the Get overload but is declared to return null, so callers must
	/// check the result before using it.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static PostNotificationMessage? TryGetPostNotificationMessageFromElement(this XmlElement xmlElement, string propertyName,
	                                                                 string?         defaultPrefix = null,
	                                                                 XmlNamespaceManager? nsmgr = null)
		=> xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetPostNotificationMessageFromElement);


	/// <summary>
	/// Reads a list of messages under propertyName. Each item is parsed by the single-element
	/// reader with the same resolved prefix and namespace manager.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<PostNotificationMessage> GetPostNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName,
	                                                                                 string?         defaultPrefix = null,
	                                                                                 XmlNamespaceManager? nsmgr = null)
		=> xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetPostNotificationMessageFromElement);

	/// <summary>
	/// Nullable form of the array reader. DefaultNamespaceManager is called only when nsmgr is
	/// null, since ?? evaluates its right side only on null.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<PostNotificationMessage>? TryGetPostNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName,
	                                                                                    string?         defaultPrefix = null,
	                                                                                    XmlNamespaceManager? nsmgr = null)
		=> xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetPostNotificationMessageFromElement);
}

/*
 * Extension methods on XmlElement that build RemoveTransactionRequestMessage values, mirroring the
 * JSON helpers. Each method fills in defaults before it reads: "ns" when no prefix is given, and
 * the element's DefaultNamespaceManager when no manager is passed, so the prefix and manager come
 * from the same source. The single-element overload calls the message's internal XML constructor,
 * which reads the "request" payload and then the base fields. The other overloads pass it to
 * generic lookup helpers as the factory.
 */
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Requests;

public static class RemoveTransactionRequestMessageXmlSerializer
{
    /// <summary>
    /// Treats the given element as the message element itself.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RemoveTransactionRequestMessage GetRemoveTransactionRequestMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => new RemoveTransactionRequestMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager());

    /// <summary>
    /// Finds the child named propertyName and builds the message from it, using the resolved prefix
    /// and manager.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RemoveTransactionRequestMessage GetRemoveTransactionRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetRemoveTransactionRequestMessageFromElement);

    /// <summary>
    /// Like the overload above, but the result is nullable.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RemoveTransactionRequestMessage? TryGetRemoveTransactionRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetRemoveTransactionRequestMessageFromElement);

    /// <summary>
    /// Builds one message for each matching child element.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<RemoveTransactionRequestMessage> GetRemoveTransactionRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetRemoveTransactionRequestMessageFromElement);

    /// <summary>
    /// Nullable-result form of the array lookup.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<RemoveTransactionRequestMessage>? TryGetRemoveTransactionRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
		=> xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetRemoveTransactionRequestMessageFromElement);
}

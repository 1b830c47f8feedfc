using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Text.Json;

// Ignore Spelling: Http

namespace Torrinix.Actors.Applications.ClientApplications.Requests;

#region Json Serializer

/// <summary>
/// Provides JSON deserialization extensions for <see cref="RegisterClientApplicationRequestMessage" />.
/// </summary>
/// <remarks>
/// These extension methods support reconstructing <see cref="RegisterClientApplicationRequestMessage" /> instances
/// from <see cref="System.Text.Json.JsonElement" /> values, commonly used in HTTP responses, web hooks,
/// or JSON-RPC payloads. All methods use aggressive inlining for performance and assume the
/// JSON structure matches the output of <see cref="RegisterClientApplicationRequestMessage.ToJson" />.
/// </remarks>
public static class RegisterClientApplicationRequestMessageJsonSerializer
{
    /// <summary>
    /// Deserializes a <see cref="RegisterClientApplicationRequestMessage"/> value from the current <see cref="JsonElement"/>.
    /// </summary>
    /// <remarks>
    /// Use this overload when the JSON element directly represents a request message object.
    /// </remarks>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RegisterClientApplicationRequestMessage GetRegisterClientApplicationRequestMessage(this JsonElement element)
    {
        // The element must already be the request object itself; a wrapper holding it under a
        // property goes through the propertyName overload instead.
        return new RegisterClientApplicationRequestMessage(element);
    }

    /// <summary>
    /// Deserializes a <see cref="RegisterClientApplicationRequestMessage"/> value from a nested property within the current element.
    /// </summary>
    /// <param name="element">The JSON element containing the nested request message object.</param>
    /// <param name="propertyName">The name of the JSON property that contains the nested object.</param>
    /// <remarks>
    /// Use this overload when the request message object is nested inside another JSON structure.
    /// </remarks>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RegisterClientApplicationRequestMessage GetRegisterClientApplicationRequestMessage(this JsonElement element, string propertyName)
    {
        // The static lambda captures nothing, so no closure is allocated per call; it defers to
        // the single-element overload so both paths build the message the same way.
        return element.GetObject(propertyName, static element => element.GetRegisterClientApplicationRequestMessage());
    }

    /// <summary>
    /// Attempts to deserialize a <see cref="RegisterClientApplicationRequestMessage"/> value from a nested property within the current element.
    /// </summary>
    /// <param name="element">The JSON element containing the nested request message object.</param>
    /// <param name="propertyName">The name of the JSON property that contains the nested object.</param>
    /// <remarks>
    /// Use this overload when the request message object is optional or may not be present in the JSON structure.
    /// </remarks>
    /// <returns>A deserialized <see cref="RegisterClientApplicationRequestMessage"/> instance if the property exists; otherwise, <c>null</c>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RegisterClientApplicationRequestMessage? TryGetRegisterClientApplicationRequestMessage(this JsonElement element, string propertyName)
    {
        // Returns null when the property is absent, unlike the overload above; callers must handle
        // null and should use this only for optional members.
        return element.TryGetObject(propertyName, static element => element.GetRegisterClientApplicationRequestMessage());
    }

    /// <summary>
    /// Deserializes a <see cref="IReadOnlyList{T}"/> of <see cref="RegisterClientApplicationRequestMessage"/> from the current <see cref="JsonElement"/>.
    /// </summary>
    /// <returns>A <see cref="IReadOnlyList{T}"/> where T is <see cref="RegisterClientApplicationRequestMessage"/>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<RegisterClientApplicationRequestMessage> GetRegisterClientApplicationRequestMessageArray(this JsonElement element)
    {
        // The element must be a JSON array; each item is read with the single-element overload, so
        // every item has to be a complete request object.
        return element.GetObjectArray(static element => element.GetRegisterClientApplicationRequestMessage());
    }

    /// <summary>
    /// Deserializes a <see cref="IReadOnlyList{T}"/> of <see cref="RegisterClientApplicationRequestMessage"/> from a nested property within the current element.
    /// </summary>
    /// <param name="element">The JSON element containing the nested request message objects.</param>
    /// <param name="propertyName">The name of the JSON property that contains the nested object.</param>
    /// <remarks>
    /// This overload assumes the JSON property is an array of request message objects. Use this when the property element is expected to be present in the JSON.
    /// </remarks>
    /// <returns>A <see cref="IReadOnlyList{T}"/> where T is <see cref="RegisterClientApplicationRequestMessage"/>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<RegisterClientApplicationRequestMessage> GetRegisterClientApplicationRequestMessageArray(this JsonElement element, string propertyName)
    {
        // Use this when the array property must be present; for an optional array use the TryGet
        // overload, which can return null.
        return element.GetObjectArray(propertyName, static element => element.GetRegisterClientApplicationRequestMessage());
    }


    /// <summary>
    /// Attempts to deserialize a <see cref="IReadOnlyList{T}"/> of <see cref="RegisterClientApplicationRequestMessage"/> from a nested property within the current element.
    /// </summary>
    /// <param name="element">The JSON element containing the nested request message objects.</param>
    /// <param name="propertyName">The name of the JSON property that contains the nested object.</param>
    /// <remarks>
    /// This overload assumes the JSON property is an array of request message objects. Use this when the property may be missing from the JSON structure.
    /// </remarks>
    /// <returns>A <see cref="IReadOnlyList{T}"/> if the property exists; otherwise, <c>null</c>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<RegisterClientApplicationRequestMessage>? TryGetRegisterClientApplicationRequestMessageArray(this JsonElement element, string propertyName)
    {
        // A null result means the property is missing, which is different from a present but empty
        // array, which gives an empty list.
        return element.TryGetObjectArray(propertyName, static element => element.GetRegisterClientApplicationRequestMessage());
    }
}
#endregion

#region Xml Serializer

/// <summary>
/// Provides extension methods for working with <see cref="RegisterClientApplicationRequestMessage"/> from <see cref="XmlElement" /> objects.
/// </summary>
/// <remarks>
/// These methods enable deserialization of <see cref="RegisterClientApplicationRequestMessage"/> instances
/// from XML elements, commonly used in IEEE 2030.5 compliant systems and SEP2 applications.
/// All methods assume the XML structure matches the output of <see cref="RegisterClientApplicationRequestMessage.ToXmlAsync(XmlWriter)" />.
/// </remarks>
public static class RegisterClientApplicationRequestMessageXmlSerializer
{
    /// <summary>
    /// Retrieves a <see cref="RegisterClientApplicationRequestMessage" /> from the provided XML element.
    /// </summary>
    /// <param name="xmlElement">The root XML element containing the <see cref="RegisterClientApplicationRequestMessage" /> data.</param>
    /// <param name="defaultPrefix">
    /// Optional XML prefix to use for resolving namespaces if the XML element does not already have one defined. Defaults to "ns".
    /// </param>
    /// <param name="nsmgr">
    /// Optional <see cref="XmlNamespaceManager" /> that manages XML namespaces during deserialization. If not provided,
    /// a default namespace manager is created using predefined IEEE 2030.5 namespaces.
    /// </param>
    /// <returns>
    /// A <see cref="RegisterClientApplicationRequestMessage" /> instance constructed from the provided XML element.
    /// </returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RegisterClientApplicationRequestMessage GetRegisterClientApplicationRequestMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // The "ns" default and a namespace manager built from the element are applied here, so the
        // overloads below pass these same defaults to keep every path resolving names the same
        // way.
        return new RegisterClientApplicationRequestMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager());
    }
    /// <summary>
    /// Retrieves a <see cref="RegisterClientApplicationRequestMessage" /> from a specific child element within the given XML element.
    /// </summary>
    /// <param name="xmlElement">The parent XML element that contains the child element with the request message.</param>
    /// <param name="propertyName">The name of the child XML element to locate and parse into the request message.</param>
    /// <param name="defaultPrefix">
    /// Optional XML prefix to use for resolving namespaces if the XML element does not already have one defined. Defaults to "ns".
    /// </param>
    /// <param name="nsmgr">
    /// Optional <see cref="XmlNamespaceManager" /> that manages XML namespaces during deserialization. If not provided,
    /// a default namespace manager is created using predefined IEEE 2030.5 namespaces.
    /// </param>
    /// <returns>
    /// A <see cref="RegisterClientApplicationRequestMessage" /> instance constructed from the specified child element.
    /// </returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RegisterClientApplicationRequestMessage GetRegisterClientApplicationRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // Passing the method group lets the helper parse the located child with this same default
        // handling.
        return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetRegisterClientApplicationRequestMessageFromElement);
    }

    /// <summary>
    /// Attempts to retrieve a <see cref="RegisterClientApplicationRequestMessage" /> from a specific child element within the given XML element.
    /// </summary>
    /// <param name="xmlElement">The parent XML element that is expected to contain the child element.</param>
    /// <param name="propertyName">
    /// The name of the child XML element to locate. If this element is found, its contents are used to
    /// construct a <see cref="RegisterClientApplicationRequestMessage" />. If not found, the method returns <c>null</c>.
    /// </param>
    /// <param name="defaultPrefix">
    /// Optional XML prefix to use for resolving namespaces if the XML element does not already have one defined. Defaults to "ns".
    /// </param>
    /// <param name="nsmgr">
    /// Optional <see cref="XmlNamespaceManager" /> that manages XML namespaces during deserialization. If not provided,
    /// a default namespace manager is created using predefined IEEE 2030.5 namespaces.
    /// </param>
    /// <returns>
    /// A <see cref="RegisterClientApplicationRequestMessage" /> instance constructed from the specified child element, or
    /// <c>null</c> if the specified element is not found.
    /// </returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RegisterClientApplicationRequestMessage? TryGetRegisterClientApplicationRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // Null here means the child element was not found, so callers must tell an absent optional
        // element apart from an element that failed to parse.
        return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetRegisterClientApplicationRequestMessageFromElement);
    }

    /// <summary>
    /// Converts all <see cref="RegisterClientApplicationRequestMessage" /> in the given XML element into a list of request messages.
    /// </summary>
    /// <param name="xmlElement">The parent XML element containing one or more request message elements.</param>
    /// <param name="propertyName">The name of the child elements to convert into <see cref="RegisterClientApplicationRequestMessage" /> instances.</param>
    /// <param name="defaultPrefix">
    /// Optional XML prefix to use for resolving namespaces when none is defined on the element. Defaults to "ns".
    /// </param>
    /// <param name="nsmgr">
    /// Optional <see cref="XmlNamespaceManager" /> to facilitate namespace-aware XML processing. This extension method will generate a default namespace manager if one is not provided.
    /// </param>
    /// <returns>
    /// An <see cref="IReadOnlyList{T}"/> of <see cref="RegisterClientApplicationRequestMessage" /> objects extracted from the specified child elements.
    /// </returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<RegisterClientApplicationRequestMessage> GetRegisterClientApplicationRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // Every child with this name becomes one request message, in document order as the helper
        // returns them.
        return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetRegisterClientApplicationRequestMessageFromElement);
    }
    /// <summary>
    /// Attempts to convert all <see cref="RegisterClientApplicationRequestMessage" /> in the given XML element into a list of request messages.
    /// </summary>
    /// <param name="xmlElement">The parent XML element that may contain zero or more request message elements.</param>
    /// <param name="propertyName">The name of the child elements to attempt conversion into <see cref="RegisterClientApplicationRequestMessage" /> instances.</param>
    /// <param name="defaultPrefix">
    /// Optional XML prefix to use for resolving namespaces when none is defined on the element. Defaults to "ns".
    /// </param>
    /// <param name="nsmgr">
    /// Optional <see cref="XmlNamespaceManager" /> to facilitate namespace-aware XML processing. This extension method will generate a default namespace manager if one is not provided.
    /// </param>
    /// <returns>
    /// An <see cref="IReadOnlyList{T}"/> of <see cref="RegisterClientApplicationRequestMessage" /> objects extracted from the specified child elements,
    /// or <c>null</c> if no matching elements are found in the XML.
    /// </returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<RegisterClientApplicationRequestMessage>? TryGetRegisterClientApplicationRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // Null means no matching children; a non-null result came from at least one match.
        return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetRegisterClientApplicationRequestMessageFromElement);
    }
}
#endregion

using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Messaging;
using Torrinix.Text.Json;

// Ignore Spelling: Http

namespace Torrinix.Actors.Applications.ClientApplications.Requests;

/// <summary>
/// Represents a notification message for the RegisterClientApplication operation.
/// </summary>
/// <seealso cref="NotificationMessage" />
/// <seealso cref="System.IEquatable{T}" />
[XmlType(TypeName = "RegisterClientApplicationNotificationMessage", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record RegisterClientApplicationNotificationMessage
    : NotificationMessage
    , IEquatable<RegisterClientApplicationNotificationMessage>
{
    /// <inheritdoc />
    protected override Type EqualityContract => typeof(RegisterClientApplicationNotificationMessage);
    /// <summary>
    /// Initializes a new instance of the <see cref="RegisterClientApplicationNotificationMessage"/> record.
    /// </summary>
    /// <param name="request">The request that was executed against the Actor.</param>
    /// <param name="response">The response result of the Actor executing the request.</param>
    /// <param name="targetActorId">The target Actor identifier to publish this notification message to.</param>
    public RegisterClientApplicationNotificationMessage(IRegisterClientApplicationRequestMessage request, IResponseMessage response, Guid targetActorId)
        : base(request, response, targetActorId)
    { }

    /// <summary>
    /// Internal so that only the serializer extensions below build instances from JSON; all field
    /// parsing happens in the base notification constructor.
    /// </summary>
    internal RegisterClientApplicationNotificationMessage(JsonElement json)
        : base(json)
    { }
    /// <summary>
    /// The prefix and namespace manager must not be null here; the public XML extensions always
    /// supply defaults before calling this.
    /// </summary>
    internal RegisterClientApplicationNotificationMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
        : base(xmlElement, defaultPrefix, nsmgr)
    { }

    /// <inheritdoc />
    public override void ToJson(Utf8JsonWriter writer)
    {
        // This type adds no fields, so the base writes the whole payload, including RequestType,
        // which the reader side needs to pick the right type.
        base.ToJson(writer);
    }

    /// <inheritdoc />
    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // The element name and namespace must match the XmlType attribute on this record, or XML
        // written here will not read back as this type.
        await writer.WriteStartElementAsync(null, "RegisterClientApplicationNotificationMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        // Attributes go out before child elements, because XmlWriter cannot write an attribute
        // once element content has started.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        // Closes the element opened above; a missing end call would leave the document malformed.
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// Gets the operational type that identifies the CoAP RequestType (<see langword="_rt" />).
    /// </summary>
    [JsonPropertyName("_rt")]
    [XmlElement("_rt")]
    public override string RequestType => "Actors/Applications/ClientApplications/Requests/RegisterClientApplication";


    /// <inheritdoc />
    public override string ToString()
    {
        // Mirrors the layout of a compiler-generated record ToString, e.g.
        // "RegisterClientApplicationNotificationMessage { A = 1 }", with the type name written as
        // a literal.
        var builder = new StringBuilder();
        builder.Append("RegisterClientApplicationNotificationMessage");
        builder.Append(" { ");
        // PrintMembers returns true only if it wrote at least one member, so the space before the
        // closing brace is added just in that case, giving "{ }" when nothing was printed.
        if (PrintMembers(builder))
        {
            builder.Append(' ');
        }
        builder.Append('}');
        return builder.ToString();
    }


    /// <inheritdoc />
    protected override bool PrintMembers(StringBuilder builder)
    {
        // No members of its own, so the base output alone forms the member list.
        return base.PrintMembers(builder);
    }


    /// <inheritdoc />
    public override int GetHashCode() => base.GetHashCode();

    /// <inheritdoc />
    public bool Equals(RegisterClientApplicationNotificationMessage? other) => ReferenceEquals(this, other) || base.Equals(other);

    /// <summary>
    /// Initializes a new instance of the <see cref="RegisterClientApplicationNotificationMessage" /> record using a prototype instance.
    /// </summary>
    /// <param name="original">The original instance used to create the new instance.</param>
    /// <exception cref="NullReferenceException">Thrown when the passed in <paramref name="original" /> is null.</exception>
    private RegisterClientApplicationNotificationMessage(RegisterClientApplicationNotificationMessage original) : base(original)
    {
    }

}



#region Json Serializer


/// <summary>
/// Provides JSON deserialization extensions for <see cref="RegisterClientApplicationNotificationMessage" />.
/// </summary>
/// <remarks>
/// These extension methods support reconstructing <see cref="RegisterClientApplicationNotificationMessage" /> instances
/// from <see cref="System.Text.Json.JsonElement" /> values, commonly used in HTTP responses, web hooks,
/// or JSON-RPC payloads. All methods use aggressive inlining for performance and assume the
/// JSON structure matches the output of <see cref="RegisterClientApplicationNotificationMessage.ToJson" />.
/// </remarks>
public static class RegisterClientApplicationNotificationMessageJsonSerializer
{
    /// <summary>
    /// Deserializes a <see cref="RegisterClientApplicationNotificationMessage"/> value from the current <see cref="JsonElement"/>.
    /// </summary>
    /// <remarks>
    /// Use this overload when the JSON element directly represents a notification message object.
    /// </remarks>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RegisterClientApplicationNotificationMessage GetRegisterClientApplicationNotificationMessage(this JsonElement element)
    {
        // The element must be the notification object itself; the base constructor reads the
        // request, response and target actor fields from it.
        return new RegisterClientApplicationNotificationMessage(element);
    }

    /// <summary>
    /// Deserializes a <see cref="RegisterClientApplicationNotificationMessage"/> value from a nested property within the current element.
    /// </summary>
    /// <param name="element">The JSON element containing the nested notification message object.</param>
    /// <param name="propertyName">The name of the JSON property that contains the nested object.</param>
    /// <remarks>
    /// Use this overload when the notification message object is nested inside another JSON structure.
    /// </remarks>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RegisterClientApplicationNotificationMessage GetRegisterClientApplicationNotificationMessage(this JsonElement element, string propertyName)
    {
        // The static lambda avoids a closure per call and sends the nested object through the same
        // single-element path.
        return element.GetObject(propertyName, static element => element.GetRegisterClientApplicationNotificationMessage());
    }

    /// <summary>
    /// Attempts to deserialize a <see cref="RegisterClientApplicationNotificationMessage"/> value from a nested property within the current element.
    /// </summary>
    /// <param name="element">The JSON element containing the nested notification message object.</param>
    /// <param name="propertyName">The name of the JSON property that contains the nested object.</param>
    /// <remarks>
    /// Use this overload when the notification message object is optional or may not be present in the JSON structure.
    /// </remarks>
    /// <returns>A deserialized <see cref="RegisterClientApplicationNotificationMessage"/> instance if the property exists; otherwise, <c>null</c>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RegisterClientApplicationNotificationMessage? TryGetRegisterClientApplicationNotificationMessage(this JsonElement element, string propertyName)
    {
        // Returns null when the property is missing, so use it only where the notification is
        // optional.
        return element.TryGetObject(propertyName, static element => element.GetRegisterClientApplicationNotificationMessage());
    }

    /// <summary>
    /// Deserializes a <see cref="IReadOnlyList{T}"/> of <see cref="RegisterClientApplicationNotificationMessage"/> from the current <see cref="JsonElement"/>.
    /// </summary>
    /// <returns>A <see cref="IReadOnlyList{T}"/> where T is <see cref="RegisterClientApplicationNotificationMessage"/>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<RegisterClientApplicationNotificationMessage> GetRegisterClientApplicationNotificationMessageArray(this JsonElement element)
    {
        // Expects a JSON array whose items are each complete notification objects.
        return element.GetObjectArray(static element => element.GetRegisterClientApplicationNotificationMessage());
    }

    /// <summary>
    /// Deserializes a <see cref="IReadOnlyList{T}"/> of <see cref="RegisterClientApplicationNotificationMessage"/> from a nested property within the current element.
    /// </summary>
    /// <param name="element">The JSON element containing the nested notification message objects.</param>
    /// <param name="propertyName">The name of the JSON property that contains the nested object.</param>
    /// <remarks>
    /// This overload assumes the JSON property is an array of notification message objects. Use this when the property element is expected to be present in the JSON.
    /// </remarks>
    /// <returns>A <see cref="IReadOnlyList{T}"/> where T is <see cref="RegisterClientApplicationNotificationMessage"/>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<RegisterClientApplicationNotificationMessage> GetRegisterClientApplicationNotificationMessageArray(this JsonElement element, string propertyName)
    {
        // Use this when the array property is required; the TryGet overload handles the case where
        // it is missing.
        return element.GetObjectArray(propertyName, static element => element.GetRegisterClientApplicationNotificationMessage());
    }


    /// <summary>
    /// Attempts to deserialize a <see cref="IReadOnlyList{T}"/> of <see cref="RegisterClientApplicationNotificationMessage"/> from a nested property within the current element.
    /// </summary>
    /// <param name="element">The JSON element containing the nested notification message objects.</param>
    /// <param name="propertyName">The name of the JSON property that contains the nested object.</param>
    /// <remarks>
    /// This overload assumes the JSON property is an array of notification message objects. Use this when the property may be missing from the JSON structure.
    /// </remarks>
    /// <returns>A <see cref="IReadOnlyList{T}"/> if the property exists; otherwise, <c>null</c>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<RegisterClientApplicationNotificationMessage>? TryGetRegisterClientApplicationNotificationMessageArray(this JsonElement element, string propertyName)
    {
        // Null means the property is missing, while an empty array gives an empty list.
        return element.TryGetObjectArray(propertyName, static element => element.GetRegisterClientApplicationNotificationMessage());
    }
}
#endregion

#region Xml Serializer

/// <summary>
/// Provides extension methods for working with <see cref="RegisterClientApplicationNotificationMessage"/> from <see cref="XmlElement" /> objects.
/// </summary>
/// <remarks>
/// These methods enable deserialization of <see cref="RegisterClientApplicationNotificationMessage"/> instances
/// from XML elements, commonly used in IEEE 2030.5 compliant systems and SEP2 applications.
/// All methods assume the XML structure matches the output of <see cref="RegisterClientApplicationNotificationMessage.ToXmlAsync(XmlWriter)" />.
/// </remarks>
public static class RegisterClientApplicationNotificationMessageXmlSerializer
{
    /// <summary>
    /// Retrieves a <see cref="RegisterClientApplicationNotificationMessage" /> from the provided XML element.
    /// </summary>
    /// <param name="xmlElement">The root XML element containing the <see cref="RegisterClientApplicationNotificationMessage" /> data.</param>
    /// <param name="defaultPrefix">
    /// Optional XML prefix to use for resolving namespaces if the XML element does not already have one defined. Defaults to "ns".
    /// </param>
    /// <param name="nsmgr">
    /// Optional <see cref="XmlNamespaceManager" /> that manages XML namespaces during deserialization. If not provided,
    /// a default namespace manager is created using predefined IEEE 2030.5 namespaces.
    /// </param>
    /// <returns>
    /// A <see cref="RegisterClientApplicationNotificationMessage" /> instance constructed from the provided XML element.
    /// </returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RegisterClientApplicationNotificationMessage GetRegisterClientApplicationNotificationMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // The "ns" prefix and the element-derived namespace manager are the defaults that all
        // overloads below fall back to.
        return new RegisterClientApplicationNotificationMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager());
    }
    /// <summary>
    /// Retrieves a <see cref="RegisterClientApplicationNotificationMessage" /> from a specific child element within the given XML element.
    /// </summary>
    /// <param name="xmlElement">The parent XML element that contains the child element with the notification message.</param>
    /// <param name="propertyName">The name of the child XML element to locate and parse into the notification message.</param>
    /// <param name="defaultPrefix">
    /// Optional XML prefix to use for resolving namespaces if the XML element does not already have one defined. Defaults to "ns".
    /// </param>
    /// <param name="nsmgr">
    /// Optional <see cref="XmlNamespaceManager" /> that manages XML namespaces during deserialization. If not provided,
    /// a default namespace manager is created using predefined IEEE 2030.5 namespaces.
    /// </param>
    /// <returns>
    /// A <see cref="RegisterClientApplicationNotificationMessage" /> instance constructed from the specified child element.
    /// </returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RegisterClientApplicationNotificationMessage GetRegisterClientApplicationNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // Parses the named child using the same single-element method, so its default handling
        // stays consistent.
        return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetRegisterClientApplicationNotificationMessageFromElement);
    }

    /// <summary>
    /// Attempts to retrieve a <see cref="RegisterClientApplicationNotificationMessage" /> from a specific child element within the given XML element.
    /// </summary>
    /// <param name="xmlElement">The parent XML element that is expected to contain the child element.</param>
    /// <param name="propertyName">
    /// The name of the child XML element to locate. If this element is found, its contents are used to
    /// construct a <see cref="RegisterClientApplicationNotificationMessage" />. If not found, the method returns <c>null</c>.
    /// </param>
    /// <param name="defaultPrefix">
    /// Optional XML prefix to use for resolving namespaces if the XML element does not already have one defined. Defaults to "ns".
    /// </param>
    /// <param name="nsmgr">
    /// Optional <see cref="XmlNamespaceManager" /> that manages XML namespaces during deserialization. If not provided,
    /// a default namespace manager is created using predefined IEEE 2030.5 namespaces.
    /// </param>
    /// <returns>
    /// A <see cref="RegisterClientApplicationNotificationMessage" /> instance constructed from the specified child element, or
    /// <c>null</c> if the specified element is not found.
    /// </returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RegisterClientApplicationNotificationMessage? TryGetRegisterClientApplicationNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // Null means the named child is absent.
        return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetRegisterClientApplicationNotificationMessageFromElement);
    }

    /// <summary>
    /// Converts all <see cref="RegisterClientApplicationNotificationMessage" /> in the given XML element into a list of notification messages.
    /// </summary>
    /// <param name="xmlElement">The parent XML element containing one or more notification message elements.</param>
    /// <param name="propertyName">The name of the child elements to convert into <see cref="RegisterClientApplicationNotificationMessage" /> instances.</param>
    /// <param name="defaultPrefix">
    /// Optional XML prefix to use for resolving namespaces when none is defined on the element. Defaults to "ns".
    /// </param>
    /// <param name="nsmgr">
    /// Optional <see cref="XmlNamespaceManager" /> to facilitate namespace-aware XML processing. This extension method will generate a default namespace manager if one is not provided.
    /// </param>
    /// <returns>
    /// An <see cref="IReadOnlyList{T}"/> of <see cref="RegisterClientApplicationNotificationMessage" /> objects extracted from the specified child elements.
    /// </returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<RegisterClientApplicationNotificationMessage> GetRegisterClientApplicationNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // Each child with the given name becomes one notification.
        return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetRegisterClientApplicationNotificationMessageFromElement);
    }
    /// <summary>
    /// Attempts to convert all <see cref="RegisterClientApplicationNotificationMessage" /> in the given XML element into a list of notification messages.
    /// </summary>
    /// <param name="xmlElement">The parent XML element that may contain zero or more notification message elements.</param>
    /// <param name="propertyName">The name of the child elements to attempt conversion into <see cref="RegisterClientApplicationNotificationMessage" /> instances.</param>
    /// <param name="defaultPrefix">
    /// Optional XML prefix to use for resolving namespaces when none is defined on the element. Defaults to "ns".
    /// </param>
    /// <param name="nsmgr">
    /// Optional <see cref="XmlNamespaceManager" /> to facilitate namespace-aware XML processing. This extension method will generate a default namespace manager if one is not provided.
    /// </param>
    /// <returns>
    /// An <see cref="IReadOnlyList{T}"/> of <see cref="RegisterClientApplicationNotificationMessage" /> objects extracted from the specified child elements,
    /// or <c>null</c> if no matching elements are found in the XML.
    /// </returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<RegisterClientApplicationNotificationMessage>? TryGetRegisterClientApplicationNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // Null means there were no matching children.
        return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetRegisterClientApplicationNotificationMessageFromElement);
    }
}

#endregion

using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Text.Json;

namespace Torrinix.Actors.CSIP.Requests;

/// <summary>
/// A request to reset an aggregator.
/// </summary>
[XmlType(TypeName = "ResetAggregatorRequest", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record ResetAggregatorRequest : IResetAggregatorRequest
{
    /// <summary>
    /// Reads the "id" property as a Guid and stores it as the only state of the request. The JSON
    /// property name must match the one written by ToJson and named in the JsonPropertyName
    /// attribute. If the three differ, a written request reads back with a different or failed id.
    /// The round trip is symmetric only while this constructor and ToJson use the same key.
    /// </summary>
    internal ResetAggregatorRequest(JsonElement json) => Id = json.GetGuid("id");

    /// <summary>
    /// Reads the child element "id" with the caller's prefix and namespace manager. The public XML
    /// entry points pass "ns" and a manager bound to the IEEE 2030.5 namespace when the caller
    /// gives none. That lets an element in that namespace resolve even when the document declares
    /// no prefix for it. The name "id" must match the element written by WriteXmlElementsAsync.
    /// </summary>
    internal ResetAggregatorRequest(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) => Id = xmlElement.GetGuidFromElement("id", defaultPrefix, nsmgr);


    /// <summary>
    /// Default Constructor
    /// </summary>
    /// <param name="id">the id to use</param>
    public ResetAggregatorRequest(Guid id) => Id = id;

    /// <summary>
    /// Converts the class to a <see cref="Utf8JsonWriter"/>.
    /// </summary>
    /// <param name="writer">The writer we're writing to.</param>
    public void ToJson(Utf8JsonWriter writer) => writer.WriteGuid("id", Id);

    /// <summary>
    /// Write the starting XML element, and attributes for the <see cref="ResetAggregatorRequest"/> instance.
    /// </summary>
    /// <param name="writer">XML writer to write to.</param>
    public async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // Opens the element in the IEEE 2030.5 namespace with a null prefix, so the writer picks
        // or declares the prefix itself. The local name must match the XmlType TypeName on the
        // record for readers that locate the element by type name. The four steps must keep this
        // order: start element, then attributes, then child elements, then end element. An
        // XmlWriter accepts attributes only before any child content, so writing elements first
        // would make the attribute step fail once it writes anything.
        await writer.WriteStartElementAsync(null, "ResetAggregatorRequest", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        // Currently this writes nothing, because WriteXmlAttributesAsync returns a completed
        // ValueTask. It stays in the sequence so that the attribute slot sits between the start
        // element and the children.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        // Writes the "id" child with a null prefix and namespace. The child therefore falls into
        // the namespace of the enclosing element that was just opened.
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        // Closes the element opened above, which leaves the writer at the same depth it had on
        // entry. Callers that write this request inside a larger document rely on that balance.
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// Write the inherited attributes.
    /// </summary>
    public ValueTask WriteXmlAttributesAsync(XmlWriter writer) => new();

    /// <summary>
    /// Write the inherited elements.
    /// </summary>
    public async ValueTask WriteXmlElementsAsync(XmlWriter writer) => await writer.WriteGuidToElementAsync("id", null, null, Id).ConfigureAwait(false);

    /// <summary>
    /// The id of the request
    /// </summary>
    [XmlElement("id")]
    [JsonPropertyName("id")]
    public Guid Id { get; init; }
}

/// <summary>
/// Json serializer for the ResetAggregatorRequest class.
/// </summary>
public static class ResetAggregatorRequestJsonSerializer
{
    /// <summary>
    /// Deserializes a new instance of <see cref="ResetAggregatorRequest" /> instance from a JSON element.
    /// </summary>
    /// <param name="element">The JsonElement to use.</param>
    /// <returns>A new instance of <see cref="ResetAggregatorRequest" />.</returns>

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ResetAggregatorRequest GetResetAggregatorRequest(this JsonElement element) => new ResetAggregatorRequest(element);

    /// <summary>
    /// Deserializes a new instance of <see cref="ResetAggregatorRequest" />.
    /// </summary>
    /// <param name="element">The JSON element to deserialize from.</param>
    /// <param name="propertyName">The property name.</param>
    /// <returns>A new instance of <see cref="ResetAggregatorRequest" />.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ResetAggregatorRequest GetResetAggregatorRequest(this JsonElement element, string propertyName)
        => element.GetObject(propertyName, GetResetAggregatorRequest);

    /// <summary>
    /// Deserializes a new instance of <see cref="ResetAggregatorRequest" />.
    /// </summary>
    /// <param name="element">The JSON element to deserialize from.</param>
    /// <param name="propertyName">The name of the property.</param>
    /// <returns>A new instance of <see cref="ResetAggregatorRequest" />, or <value>null</value> if it doesn't exist.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ResetAggregatorRequest? TryGetResetAggregatorRequest(this JsonElement element, string propertyName)
        => element.TryGetObject(propertyName, GetResetAggregatorRequest);

    /// <summary>
    /// Converts the JSON element to an array of <see cref="ResetAggregatorRequest" />.
    /// </summary>
    /// <param name="element">The JSON element to convert.</param>
    /// <returns>The array list of <see cref="ResetAggregatorRequest" />, or an empty list if <value>null</value> or invalid.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ResetAggregatorRequest> GetResetAggregatorRequestArray(this JsonElement element) => element.GetObjectArray(GetResetAggregatorRequest);


    /// <summary>
    /// Converts the JSON element to an array of <see cref="ResetAggregatorRequest" />.
    /// </summary>
    /// <param name="element">The JSON element to convert.</param>
    /// <param name="propertyName">The property name.</param>
    /// <returns>The array list of <see cref="ResetAggregatorRequest" />, or an empty list if <value>null</value> or invalid.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ResetAggregatorRequest> GetResetAggregatorRequestArray(this JsonElement element, string propertyName)
        => element.GetObjectArray(propertyName, GetResetAggregatorRequest);

    /// <summary>
    /// Converts the JSON element to an array of <see cref="ResetAggregatorRequest" />.
    /// </summary>
    /// <param name="element">The JSON element to convert.</param>
    /// <param name="propertyName">The property name.</param>
    /// <returns>The array list of <see cref="ResetAggregatorRequest" />, or <value>null</value> if it doesn't exist or is invalid.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ResetAggregatorRequest>? TryGetResetAggregatorRequestArray(this JsonElement element, string propertyName)
        => element.TryGetObjectArray(propertyName, GetResetAggregatorRequest);
}

/// <summary>
/// XML deserializer for the <see cref="ResetAggregatorRequest" /> object.
/// </summary>
public static class ResetAggregatorRequestXmlSerializer
{
    /// <summary> Deserializes a new instance of <see cref="ResetAggregatorRequest" /> from an <see cref="XmlElement"/>.</summary>
    /// <param name="xmlElement">XML element to deserialize from.</param>
    /// <param name="defaultPrefix">The default element name prefix to use.</param>
    /// <param name="nsmgr">The <see cref="XmlNamespaceManager"/> to use for name resolution.</param>
    /// <returns>A new instance of type <see cref="ResetAggregatorRequest" />.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ResetAggregatorRequest GetResetAggregatorRequestFromElement(this XmlElement xmlElement, string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null) => new ResetAggregatorRequest(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", @"urn:ieee:std:2030.5:ns"));


    /// <summary>
    /// Converts the <see cref="XmlElement"/> to a <see cref="ResetAggregatorRequest"/> object.
    /// </summary>
    /// <param name="xmlElement"> <see cref="XmlElement"/> to convert.</param>
    /// <param name="propertyName">The property name.</param>
    /// <param name="defaultPrefix">The default element name prefix to use.</param>
    /// <param name="nsmgr">The <see cref="XmlNamespaceManager"/> to use for name resolution.</param>
    /// <returns>The converted <see cref="ResetAggregatorRequest"/> object.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ResetAggregatorRequest GetResetAggregatorRequestFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null) => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", @"urn:ieee:std:2030.5:ns"), GetResetAggregatorRequestFromElement);

    /// <summary>
    /// Converts the <see cref="XmlElement"/> to a <see cref="ResetAggregatorRequest"/> object.
    /// </summary>
    /// <param name="xmlElement"> <see cref="XmlElement"/> to convert.</param>
    /// <param name="propertyName">The property name.</param>
    /// <param name="defaultPrefix">The default element name prefix to use.</param>
    /// <param name="nsmgr">The <see cref="XmlNamespaceManager"/> to use for name resolution.</param>
    /// <returns>The converted <see cref="ResetAggregatorRequest"/> object, or <value>null</value> if it doesn't exist.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ResetAggregatorRequest? TryGetResetAggregatorRequestFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null) => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", @"urn:ieee:std:2030.5:ns"), GetResetAggregatorRequestFromElement);

    /// <summary>
    /// Convert the <see cref="XmlElement"/> to a list of  <see cref="ResetAggregatorRequest"/>.
    /// </summary>
    /// <param name="xmlElement">Parent <see cref="XmlElement"/>.</param>
    /// <param name="propertyName">Property name of the array element.</param>
    /// <param name="defaultPrefix">Default prefix.</param>
    /// <param name="nsmgr"> The <see cref="XmlNamespaceManager" /> to use for resolving namespaces.</param>
    /// <returns>Converted list of <see cref="ResetAggregatorRequest"/>, never <value>null</value>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ResetAggregatorRequest> GetResetAggregatorRequestArrayFromElement(this XmlElement xmlElement,
        string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", @"urn:ieee:std:2030.5:ns"), GetResetAggregatorRequestFromElement);

    /// <summary>
    /// Try to convert the <see cref="XmlElement"/> to a list of  <see cref="ResetAggregatorRequest"/>.
    /// </summary>
    /// <param name="xmlElement">Parent <see cref="XmlElement"/>.</param>
    /// <param name="propertyName">Property name of the array element.</param>
    /// <param name="defaultPrefix">Default prefix.</param>
    /// <param name="nsmgr"> The <see cref="XmlNamespaceManager" /> to use for resolving namespaces.</param>
    /// <returns>Converted list of <see cref="ResetAggregatorRequest"/>, or <value>null</value> if it doesn't exist.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ResetAggregatorRequest>? TryGetResetAggregatorRequestArrayFromElement(this XmlElement xmlElement,
        string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", @"urn:ieee:std:2030.5:ns"), GetResetAggregatorRequestFromElement);
}

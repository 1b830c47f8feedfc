using System.Collections.Generic;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Graph;
using Torrinix.Text.Json;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace Torrinix.Actors.SigningAuthorities.Devices.Responses;

/// <summary>
/// A response from a signing authority.
/// </summary>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "AllocateDeviceResponse")]
public sealed record AllocateDeviceResponse : IAllocateDeviceResponse
{
    /// <summary>
    /// Create the object with the given data.
    /// </summary>
    /// <param name="certificateChain">The signed certificate chain</param>
    public AllocateDeviceResponse(string certificateChain) => CertificateChain = certificateChain;

    /// <summary>
    /// Create the object from the JSON data.
    /// </summary>
    /// <param name="json">The JSON</param>
    internal AllocateDeviceResponse(JsonElement json) =>
        CertificateChain = json.GetString("cer");

    // ReSharper disable once NullableWarningSuppressionIsUsed
    /// <summary>
    /// Create the object form the Xml.
    /// </summary>
    /// <param name="xmlElement">The Xml element containing the object.</param>
    /// <param name="defaultPrefix">The name-space prefix to use for serializing each data item.</param>
    /// <param name="nsmgr">The name-space manager for resolving.</param>
    internal AllocateDeviceResponse(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) =>
        CertificateChain = xmlElement.GetStringFromElement("cer", defaultPrefix, nsmgr);

    /// <inheritdoc />
    public void ToJson(Utf8JsonWriter writer)
    {
        // Only the property name and value are written here, with no surrounding object, so the
        // caller must already have opened the JSON object before calling and must close it
        // afterwards.
        writer.WriteString("cer", CertificateChain);
    }

    /// <inheritdoc />
    public async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // The element is named after the type in the 2030.5 namespace, matching the XmlType
        // attribute, so the XML form and the declared type name stay aligned.
        await writer.WriteStartElementAsync(default, nameof(AllocateDeviceResponse),
            "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        // This type writes no attributes, but the call keeps the attribute, element and end-tag
        // order that every message uses when writing XML.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        // The certificate chain is the only child element, so after this call the element holds
        // exactly one cer entry.
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        // The end tag closes the element opened at the start, so the writer is left at the same
        // depth it had before this call.
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }
    
    /// <inheritdoc />
    public ValueTask WriteXmlAttributesAsync(XmlWriter writer) => default;

    /// <inheritdoc />
    public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        // Null is passed for both prefix and namespace, so cer has no explicit prefix here and
        // takes whatever scope the enclosing writer provides; the readers look it up through a
        // prefix, which defaults to ns.
        await writer.WriteStringToElementAsync("cer", null, null,
            CertificateChain).ConfigureAwait(false);
    }
    /// <summary>
    /// Gets the signed certificate chain.
    /// </summary>
    [JsonPropertyName("cer"), XmlElement("cer")]
    public string CertificateChain { get; init; }
    /// <inheritdoc/>
    public override string ToString()
    {
        // The text is built by hand in the usual record layout so the output shows this type's
        // name together with its single member.
        var builder = new StringBuilder();
        builder.Append("AllocateDeviceResponse");
        builder.Append(" { ");

        // Because PrintMembers always returns true, a space is always added before the closing
        // brace.
        if (PrintMembers(builder))
            builder.Append(' ');
        // With a chain value of "abc", the finished text reads "AllocateDeviceResponse {
        // CertificateChain = abc }".
        builder.Append('}');
        return builder.ToString();
    }

    /// <summary>
    /// This member is private rather than protected virtual because the record is sealed, so no
    /// derived type can extend what gets printed.
    /// </summary>
    private bool PrintMembers(StringBuilder builder)
    {
        // This guard throws an InsufficientExecutionStackException instead of letting the process
        // fail on a stack overflow when the text is built deep inside nested calls.
        System.Runtime.CompilerServices.RuntimeHelpers.EnsureSufficientExecutionStack();
        builder.Append("CertificateChain = ");
        // The whole certificate chain is appended with no trimming, so ToString output and any
        // logs that use it grow with the size of the chain.
        builder.Append(CertificateChain);
        // Returning true tells the caller that a member was written, which is why the separating
        // space is always added before the closing brace.
        return true;
    }
}

/// <summary>
/// The static methods to read the JSON form.
/// </summary>
public static class AllocateDeviceResponseJsonSerializer
{
    /// <summary>
    /// Create the object from the JSON element.
    /// </summary>
    /// <param name="element">The JSON element.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AllocateDeviceResponse GetAllocateDeviceResponse(this JsonElement element) => new(element);
    /// <summary>
    /// Create the object from the JSON element.
    /// </summary>
    /// <param name="element">The JSON element.</param>
    /// <param name="propertyName">The name of the property.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AllocateDeviceResponse GetAllocateDeviceResponse(this JsonElement element,
        string propertyName) => element.GetObject(propertyName, GetAllocateDeviceResponse);
    /// <summary>
    /// Try to create the object from the JSON element.
    /// </summary>
    /// <param name="element">The JSON element.</param>
    /// <param name="propertyName">The name of the property.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AllocateDeviceResponse? TryGetAllocateDeviceResponse(this JsonElement element,
        string propertyName) =>
        element.TryGetObject(propertyName, GetAllocateDeviceResponse);
    /// <summary>
    /// Try to create the object from the JSON element.
    /// </summary>
    /// <param name="element">The JSON element.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AllocateDeviceResponse> GetAllocateDeviceResponseArray(
        this JsonElement element) =>
        element.GetObjectArray(GetAllocateDeviceResponse);
    /// <summary>
    /// Try to create the object from the JSON element.
    /// </summary>
    /// <param name="element">The JSON element.</param>
    /// <param name="propertyName">The name of the property.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AllocateDeviceResponse> GetAllocateDeviceResponseArray(
        this JsonElement element, string propertyName) =>
        element.GetObjectArray(propertyName, GetAllocateDeviceResponse);
    /// <summary>
    /// Try to create the object from the JSON element.
    /// </summary>
    /// <param name="element">The JSON element.</param>
    /// <param name="propertyName">The name of the property.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AllocateDeviceResponse>? TryGetAllocateDeviceResponseArray(
        this JsonElement element, string propertyName) => element.TryGetObjectArray(propertyName, GetAllocateDeviceResponse);
}

/// <summary>
/// Holds extensions for getting the object from the XML element.
/// </summary>
public static class AllocateDeviceResponseXmlSerializer
{
    /// <summary>
    /// Gets the object from the XML element.
    /// </summary>
    /// <param name="xmlElement">The Xml element</param>
    /// <param name="defaultPrefix">The default prefix to use.</param>
    /// <param name="nsmgr">The name-space manager.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AllocateDeviceResponse GetAllocateDeviceResponseFromElement(
        this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
        new(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager());
    /// <summary>
    /// Gets the object from the XML element.
    /// </summary>
    /// <param name="xmlElement">The Xml element</param>
    /// <param name="propertyName">The name of the property.</param>
    /// <param name="defaultPrefix">The default prefix to use.</param>
    /// <param name="nsmgr">The name-space manager.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AllocateDeviceResponse GetAllocateDeviceResponseFromElement(
        this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, 
        XmlNamespaceManager? nsmgr = null) => xmlElement.GetObjectFromElement(propertyName,
        defaultPrefix ?? "ns",
        nsmgr ?? xmlElement.DefaultNamespaceManager(),
        GetAllocateDeviceResponseFromElement);
    /// <summary>
    /// Gets the object from the XML element.
    /// </summary>
    /// <param name="xmlElement">The Xml element</param>
    /// <param name="propertyName">The name of the property.</param>
    /// <param name="defaultPrefix">The default prefix to use.</param>
    /// <param name="nsmgr">The name-space manager.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AllocateDeviceResponse? TryGetAllocateDeviceResponseFromElement(
        this XmlElement xmlElement, string propertyName,
        string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
        xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager(),
            GetAllocateDeviceResponseFromElement);
    /// <summary>
    /// Gets the object from the element.
    /// </summary>
    /// <param name="xmlElement">The Xml element</param>
    /// <param name="propertyName">The name of the property.</param>
    /// <param name="defaultPrefix">The default prefix to use.</param>
    /// <param name="nsmgr">The name-space manager.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AllocateDeviceResponse> GetAllocateDeviceResponseArrayFromElement(
        this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, 
        XmlNamespaceManager? nsmgr = null) => xmlElement.GetObjectArrayFromElement(propertyName,
        defaultPrefix ?? "ns",
        nsmgr ?? xmlElement.DefaultNamespaceManager(),
        GetAllocateDeviceResponseFromElement);
    /// <summary>
    /// Gets the object from the element.
    /// </summary>
    /// <param name="xmlElement">The Xml element</param>
    /// <param name="propertyName">The name of the property.</param>
    /// <param name="defaultPrefix">The default prefix to use.</param>
    /// <param name="nsmgr">The name-space manager.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AllocateDeviceResponse>? TryGetAllocateDeviceResponseArrayFromElement(
        this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, 
        XmlNamespaceManager? nsmgr = null) => xmlElement.TryGetObjectArrayFromElement(propertyName,
        defaultPrefix ?? "ns",
        nsmgr ?? xmlElement.DefaultNamespaceManager(),
        GetAllocateDeviceResponseFromElement);
}

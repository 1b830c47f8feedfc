using Torrinix.Text.Json;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.SigningAuthorities.Devices.Responses;

/// <summary>
/// An immutable graph representing a <see cref="AddDeviceCertificateResponse"/>,
/// which can used as a fluent builder to configure a new message.
/// </summary>
[XmlType("AddDeviceCertificateResponse", Namespace = "urn:ieee:std:2030.5:ns")]
[JetBrains.Annotations.PublicAPI]
public sealed record AddDeviceCertificateResponse : IAddDeviceCertificateResponse
{
    /// <summary>
    /// Private and non-virtual because the record is sealed and has no base record; it still feeds
    /// Equals and GetHashCode so they match compiler-generated record semantics.
    /// </summary>
    private Type EqualityContract => typeof(AddDeviceCertificateResponse);

    /// <inheritdoc />
    [JsonPropertyName("cer")]
    [XmlElement("cer")]
    public string? CertificateChain { get; init; }

    /// <inheritdoc />
    [JsonPropertyName("uri")]
    [XmlElement("uri")]
    public Uri? Uri { get; init; }

    /// <summary>
    /// Creates a new <see cref="AddDeviceCertificateResponse"/> from the specified parameters.
    /// </summary>
    public AddDeviceCertificateResponse(string? certificateChain, Uri? uri)
    {
        // Both values may be null; nothing is validated here, so an empty or malformed chain is
        // kept as given.
        CertificateChain = certificateChain;
        Uri = uri;
    }

    /// <summary>
    /// Reads "cer" and "uri", the same short names the JSON attributes declare, so this stays in
    /// step with ToJson; whether a missing member yields null or fails depends on GetString and
    /// GetUri.
    /// </summary>
    internal AddDeviceCertificateResponse(JsonElement json)
    {
        CertificateChain = json.GetString("cer");
        Uri = json.GetUri("uri");
    }

    /// <summary>
    /// Element names are resolved with the caller's prefix and manager, so they must map the prefix
    /// to the IEEE 2030.5 namespace for "cer" and "uri" to be found.
    /// </summary>
    internal AddDeviceCertificateResponse(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager? nsmgr)
    {
        CertificateChain = xmlElement.GetStringFromElement("cer", defaultPrefix, nsmgr);
        Uri = xmlElement.GetUriFromElement("uri", defaultPrefix, nsmgr);
    }

    /// <inheritdoc />
    public void ToJson(Utf8JsonWriter writer)
    {
        // Field names and order match the JSON constructor so a written reply reads back into an
        // equal value.
        writer.WriteString("cer", CertificateChain);
        writer.WriteUri("uri", Uri);
    }

    /// <inheritdoc />
    public async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // Wraps the child elements in an AddDeviceCertificateResponse element in the IEEE 2030.5
        // namespace; attributes must be written before any child element.
        await writer.WriteStartElementAsync(null, "AddDeviceCertificateResponse", "urn:ieee:std:2030.5:ns")
			.ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <inheritdoc />
    public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
    {
		// This type has no XML attributes, so a completed default ValueTask is returned without
		// allocating a state machine.
		return default;
	}

	/// <inheritdoc />
	public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        // A null prefix and namespace let the writer pick the element namespace from the enclosing
        // scope, normally the 2030.5 one opened by ToXmlAsync.
        await writer.WriteStringToElementAsync("cer", null, null, CertificateChain).ConfigureAwait(false);
        await writer.WriteUriToElementAsync("uri", null, null, Uri).ConfigureAwait(false);
    }

    /// <inheritdoc />
    public override string ToString()
    {
		// Produces "AddDeviceCertificateResponse { CertificateChain = ..., Uri = ... }".
		StringBuilder builder = new();
		builder.Append(nameof(AddDeviceCertificateResponse));
		builder.Append(" { ");
		if (PrintMembers(builder))
			builder.Append(' ');
		builder.Append('}');

		return builder.ToString();
	}
	/// <summary>
	/// Always returns true because both members are always printed, even when null, which then
	/// shows as empty text after the "=".
	/// </summary>
	private bool PrintMembers(StringBuilder builder)
	{
		// Guards against stack overflow when printing deeply nested graphs, as compiler-generated
		// record PrintMembers does.
		RuntimeHelpers.EnsureSufficientExecutionStack();

				builder.Append("CertificateChain = ");
				builder.Append(CertificateChain);
				builder.Append(", Uri = ");
				builder.Append(Uri);
		return true;
	}
    /// <inheritdoc />
    public override int GetHashCode() => (((EqualityComparer<Type>.Default.GetHashCode(EqualityContract) * -1521134295 + EqualityComparer<string?>.Default.GetHashCode(CertificateChain)) * -1521134295 + EqualityComparer<Uri?>.Default.GetHashCode(Uri)));

    /// <inheritdoc />
    public bool Equals(AddDeviceCertificateResponse? other) => ReferenceEquals(this, other) || (other != null && EqualityContract == other.EqualityContract && EqualityComparer<string?>.Default.Equals(CertificateChain, other.CertificateChain) && EqualityComparer<Uri?>.Default.Equals(Uri, other.Uri));
    /// <summary>
    /// Copy constructor behind "with" expressions; a new property must be copied here too, or a
    /// "with" copy silently loses it.
    /// </summary>
    private AddDeviceCertificateResponse(AddDeviceCertificateResponse original)
    {
        CertificateChain = original.CertificateChain;
        Uri = original.Uri;
    }
}
/// <summary>
/// Provides methods to retrieve an <see cref="AddDeviceCertificateResponse"/> from a <see cref="JsonElement"/>.
/// </summary>
public static class AddDeviceCertificateResponseJsonSerializer
{
    /// <summary>
    /// Retrieves an <see cref="AddDeviceCertificateResponse"/> from an existing <see cref="JsonElement"/>.
    /// </summary>
    /// <param name="element">A json element containing an <see cref="AddDeviceCertificateResponse"/>.</param>
    /// <returns>An <see cref="AddDeviceCertificateResponse"/> object</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddDeviceCertificateResponse GetAddDeviceCertificateResponse(this JsonElement element) =>  new(element);

    /// <summary>
    /// Retrieves an object or a different type from a <see cref="JsonElement"/>, allocating a new
    /// <see cref="AddDeviceCertificateResponse"/>.
    ///
    /// MUST have a constructor with a <see cref="JsonElement"/> as the only argument, presumably using
    /// <see cref="GetAddDeviceCertificateResponse(JsonElement)"/> or
    /// <see cref="GetAddDeviceCertificateResponse(JsonElement, string)"/>.
    /// </summary>
    /// <param name="element"></param>
    /// <param name="propertyName"></param>
    /// <returns></returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddDeviceCertificateResponse GetAddDeviceCertificateResponse(this JsonElement element,
        string propertyName) =>
        element.GetObject(propertyName, static (e) => new AddDeviceCertificateResponse(e));

    /// <summary>
    /// Retrieves a read-only list of <see cref="AddDeviceCertificateResponse"/> from an existing <see cref="JsonElement"/>.
    /// </summary>
    /// <param name="element">A json element containing an <see cref="AddDeviceCertificateResponse"/>.</param>
    /// <returns></returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddDeviceCertificateResponse> GetAddDeviceCertificateResponseArray(
        this JsonElement element) =>
        element.GetObjectArray(static (e) => new AddDeviceCertificateResponse(e));

    /// <summary>
    /// Retrieves an array of <see cref="AddDeviceCertificateResponse"/> from an existing <see cref="JsonElement"/>,
    /// allocating the array and constructing each element.
    ///
    /// <see cref="AddDeviceCertificateResponse"/> MUST have a constructor with a <see cref="JsonElement"/> as the only argument, presumably using
    /// <see cref="GetAddDeviceCertificateResponse(JsonElement)"/> or
    /// <see cref="GetAddDeviceCertificateResponse(JsonElement, string)"/>.
    /// </summary>
    /// <param name="element">The JSON object container.</param>
    /// <param name="propertyName">The name of the element property.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddDeviceCertificateResponse> GetAddDeviceCertificateResponseArray(
        this JsonElement element, string propertyName) =>
        element.GetObjectArray(propertyName, static (e) => new AddDeviceCertificateResponse(e));

        /// <summary>
        /// Retrieves a type or an object from a <see cref="JsonElement"/>, allocating a new
        /// <see cref="AddDeviceCertificateResponse"/>.
        ///
        /// <see cref="AddDeviceCertificateResponse"/> MUST have a constructor with a <see cref="JsonElement"/> as the only argument, presumably using
        /// <see cref="GetAddDeviceCertificateResponse(JsonElement)"/> or
        /// <see cref="GetAddDeviceCertificateResponse(JsonElement, string)"/>.
        /// </summary>
        /// <param name="element"></param>
        /// <param name="propertyName"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static AddDeviceCertificateResponse? TryGetAddDeviceCertificateResponse(
            this JsonElement element, string propertyName) =>
            element.TryGetObject(propertyName, static (e) => new AddDeviceCertificateResponse(e));

        /// <summary>
        /// Retrieves an optional array of type or an object from a <see cref="JsonElement"/>, allocating a new
        /// <see cref="AddDeviceCertificateResponse"/>.
        ///
        /// <see cref="AddDeviceCertificateResponse"/> MUST have a constructor with a <see cref="JsonElement"/> as the only argument, presumably using
        /// <see cref="GetAddDeviceCertificateResponse(JsonElement)"/> or
        /// <see cref="GetAddDeviceCertificateResponse(JsonElement, string)"/>.
        /// </summary>
        /// <param name="element"></param>
        /// <param name="propertyName"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<AddDeviceCertificateResponse>? TryGetAddDeviceCertificateResponseArray(
            this JsonElement element, string propertyName) =>
            element.TryGetObjectArray(propertyName, static (e) => new AddDeviceCertificateResponse(e));
}
    /// <summary>
/// Provides methods to retrieve an <see cref="AddDeviceCertificateResponse"/> from an <see cref="XmlElement"/>.
    /// </summary>
public static class AddDeviceCertificateResponseXmlSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddDeviceCertificateResponse GetAddDeviceCertificateResponseFromElement(this XmlElement xmlElement,
       [XmlNamespacePrefix] string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
       => new AddDeviceCertificateResponse(xmlElement, defaultPrefix ?? "ns",
           nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddDeviceCertificateResponse GetAddDeviceCertificateResponseFromElement(this XmlElement xmlElement, [XmlElementName] string propertyName,
        [XmlNamespacePrefix] string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            static (e, d, ns) => new AddDeviceCertificateResponse(e, d, ns));

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddDeviceCertificateResponse? TryGetAddDeviceCertificateResponseFromElement(this XmlElement xmlElement, [XmlElementName] string propertyName,
        [XmlNamespacePrefix] string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
       => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns",
           nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
           static (e, d, ns) => new AddDeviceCertificateResponse(e, d, ns));



    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddDeviceCertificateResponse> GetAddDeviceCertificateResponseArrayFromElement(this XmlElement xmlElement, [XmlElementName] string propertyName,
        [XmlNamespacePrefix] string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            static (e, d, ns) => new AddDeviceCertificateResponse(e, d, ns));

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddDeviceCertificateResponse>? TryGetAddDeviceCertificateResponseArrayFromElement(this XmlElement xmlElement, [XmlElementName] string propertyName,
        [XmlNamespacePrefix] string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            static (e, d, ns) => new AddDeviceCertificateResponse(e, d, ns));
    }

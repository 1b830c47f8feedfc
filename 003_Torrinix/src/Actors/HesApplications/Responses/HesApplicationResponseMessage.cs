/*
 * Carries the outcome of a request whose result is an IHesApplicationResponse: either that result,
 * or a RequestException through ForException, with the request kept by the base ResponseMessage.
 * The JSON constructor reads an optional "result" object and the XML constructor reads an optional
 * "result" child element. Each passes that value together with the full element to the base, so
 * the shared fields are read there. Output goes through the base for JSON and, for XML, through an
 * enclosing element named HesApplicationResponseMessage. The JSON and XML static classes expose
 * these readers as extension methods for single values, named properties and arrays.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using System.Threading.Tasks;
using System.Runtime.CompilerServices;

using Torrinix.Actors;
using Torrinix.Actors.HesApplications;
using Torrinix.Actors.HesApplications.Responses;
using Torrinix.Graph;
using Torrinix.Messaging;
using Torrinix.Text.Json;
using NotNullAttribute = System.Diagnostics.CodeAnalysis.NotNullAttribute;

namespace Torrinix.Actors.HesApplications.Responses;

/// <inheritdoc/>
[XmlType(TypeName = "HesApplicationResponseMessage", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record HesApplicationResponseMessage : ResponseMessage<IHesApplicationResponse>, IHesApplicationResponseMessage
{
    /// <inheritdoc/>
    protected override Type EqualityContract => typeof(HesApplicationResponseMessage);

    /// <summary>
    /// Builds a successful response to <paramref name="request"/> that carries <paramref name="result"/>.
    /// </summary>
    public HesApplicationResponseMessage(IRequestMessage request, IHesApplicationResponse result) : base(request, result)
    {
    }

    /// <inheritdoc/>
    private HesApplicationResponseMessage(IRequestMessage request, RequestException error) : base(request, error) { }

    /// <summary>
    /// Creates a new instance of the <see cref="HesApplicationResponseMessage"/>
    /// class for a request that failed with an exception.
    /// </summary>
    public static HesApplicationResponseMessage ForException(RequestMessage request, RequestException e)
        => new(request, e);

    /// <inheritdoc/>
    internal HesApplicationResponseMessage(JsonElement json)
#pragma warning disable CS8604 // Possible null reference argument.
        : base(json.TryGetHesApplicationResponse("result"), json) { }
#pragma warning restore CS8604 // Possible null reference argument.

    /// <inheritdoc/>
    internal HesApplicationResponseMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
#pragma warning disable CS8604 // Possible null reference argument.
        : base(xmlElement.TryGetHesApplicationResponseFromElement("result", "", nsmgr), xmlElement, defaultPrefix, nsmgr) { }
#pragma warning restore CS8604 // Possible null reference argument.

    /// <inheritdoc/>
    public override void ToJson(Utf8JsonWriter writer)
    {
        // No properties are declared here, so all JSON output, including the result or error held
        // by the base, comes from the base writer as is.
        base.ToJson(writer);
    }

    /// <inheritdoc/>
    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // A null prefix lets the XmlWriter reuse a prefix already bound to the namespace or, when
        // none is in scope, declare the namespace as the default on this element.
        await writer.WriteStartElementAsync((string?)null, "HesApplicationResponseMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        // This call has to come before any child element, because the writer only accepts
        // attributes while the start tag is still open.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        // The base writes the child elements that make up the message body, nested inside the
        // element opened above.
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        // Ends the enclosing element. ConfigureAwait(false) on each step avoids resuming on a
        // captured synchronization context.
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <inheritdoc/>
    [JsonPropertyName("_t")]
    [XmlElement("_t")]
    public override string Type => "Actors/HesApplications/Responses/HesApplication";

    /// <inheritdoc/>
    public override string ToString()
    {
        // Produces text in the record style with this type's name, for example
        // "HesApplicationResponseMessage { }" when PrintMembers reports that it wrote nothing.
        var builder = new StringBuilder();
        builder.Append(nameof(HesApplicationResponseMessage));
        // The space after the opening brace is always written, so an empty member list still reads
        // "{ }".
        builder.Append(" { ");
        // A space is added before the brace only when PrintMembers returns true, which keeps "{
        // members }" balanced.
        if (PrintMembers(builder))
            builder.Append(' ');
        // The closing brace is appended on both paths, whether or not any members were printed.
        builder.Append('}');
        // A fresh builder per call means the text depends only on the current state, not on
        // earlier calls.
        return builder.ToString();
    }

    /// <inheritdoc/>
    protected override bool PrintMembers(StringBuilder builder)
    {
        // No extra state exists at this level, so the base both writes the member text and returns
        // the flag that controls the space in ToString.
        return base.PrintMembers(builder);
    }

    /// <inheritdoc/>
    public override int GetHashCode()
    {
        // Reuses the base hash because this type adds no fields, keeping equal instances hashing
        // alike as dictionaries and sets require.
        return base.GetHashCode();
    }

    /// <inheritdoc/>
    public bool Equals(HesApplicationResponseMessage? other)
    {
        // Returns true at once for the same reference; otherwise the base comparison decides, and
        // under record equality the EqualityContract check keeps responses of other types unequal
        // even with matching data.
        return ReferenceEquals(this, other)
            || base.Equals(other);
    }

    /// <inheritdoc/>
    private HesApplicationResponseMessage(HesApplicationResponseMessage original) : base(original)
    {
    }
}

/// <summary>
/// Provides extension methods for reading a <see cref="HesApplicationResponseMessage"/> from a <see cref="JsonElement"/>.
/// </summary>
public static class HesApplicationResponseMessageJsonSerializer
{
    /// <inheritdoc cref="JsonElementExtensions.GetObject{R}(JsonElement, Allocator{R})"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesApplicationResponseMessage GetHesApplicationResponseMessage
    (
        [DisallowNull, NotNull] this JsonElement element
    )
        => new(element);

    /// <inheritdoc cref="JsonElementExtensions.GetObject{R}(JsonElement, Allocator{R})"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesApplicationResponseMessage GetHesApplicationResponseMessage
    (
        [DisallowNull, NotNull] this JsonElement element,
        string propertyName
    )
        => element.GetObject(propertyName, GetHesApplicationResponseMessage);

    /// <inheritdoc cref="JsonElementExtensions.TryGetObject{R}(JsonElement, Allocator{R})"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesApplicationResponseMessage? TryGetHesApplicationResponseMessage
    (
        [AllowNull] this JsonElement element,
        string propertyName
    )
        => element.TryGetObject(propertyName, GetHesApplicationResponseMessage);

    /// <inheritdoc cref="JsonElementExtensions.GetObjectArray{R}(JsonElement, Allocator{R})"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HesApplicationResponseMessage> GetHesApplicationResponseMessageArray
    (
        [DisallowNull, NotNull] this JsonElement element
    )
        => element.GetObjectArray(GetHesApplicationResponseMessage);

    /// <inheritdoc cref="JsonElementExtensions.GetObjectArray{R}(JsonElement, Allocator{R})"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HesApplicationResponseMessage> GetHesApplicationResponseMessageArray
    (
        [DisallowNull, NotNull] this JsonElement element,
        string propertyName
    )
        => element.GetObjectArray(propertyName, GetHesApplicationResponseMessage);

    /// <inheritdoc cref="JsonElementExtensions.TryGetObject{R}(JsonElement, Allocator{R})"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HesApplicationResponseMessage> TryGetHesApplicationResponseMessageArray
    (
        [AllowNull] this JsonElement element,
        string propertyName
    )
        => element.TryGetObjectArray(propertyName, GetHesApplicationResponseMessage);

}

/// <summary>
/// Provides extension methods for reading a <see cref="HesApplicationResponseMessage"/> from an <see cref="XmlElement"/>.
/// </summary>
public static class HesApplicationResponseMessageXmlSerializer
{
    /// <inheritdoc cref="XmlElementExtensions.GetObjectFromElement{R}(XmlElement, XmlElementExtensions.Allocator{R}, string)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesApplicationResponseMessage GetHesApplicationResponseMessageFromElement
    (
        [DisallowNull, NotNull] this XmlElement xmlElement,
        [AllowNull] string defaultPrefix = null,
        [AllowNull] XmlNamespaceManager nsmgr = null
    )
        => new(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

    /// <inheritdoc cref="XmlElementExtensions.GetObjectFromElement{R}(XmlElement, XmlElementExtensions.FromElement{R}, string)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesApplicationResponseMessage GetHesApplicationResponseMessageFromElement
    (
        [DisallowNull, NotNull] this XmlElement xmlElement,
        string propertyName,
        [AllowNull] string defaultPrefix = null,
        [AllowNull] XmlNamespaceManager nsmgr = null
    )
        => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetHesApplicationResponseMessageFromElement);

    /// <inheritdoc cref="XmlElementExtensions.TryGetObjectFromElement{R}(XmlElement, XmlElementExtensions.FromElement{R}, string)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesApplicationResponseMessage? TryGetHesApplicationResponseMessageFromElement
    (
        [DisallowNull, NotNull] this XmlElement xmlElement,
        string propertyName,
        [AllowNull] string defaultPrefix = null,
        [AllowNull] XmlNamespaceManager nsmgr = null
    )
        => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetHesApplicationResponseMessageFromElement);

    /// <inheritdoc cref="XmlElementExtensions.GetObjectArrayFromElement{R}(XmlElement, XmlElementExtensions.Allocator{R}, string)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HesApplicationResponseMessage> GetHesApplicationResponseMessageArrayFromElement
    (
        [DisallowNull, NotNull] this XmlElement xmlElement,
        string propertyName,
        [AllowNull] string defaultPrefix = null,
        [AllowNull] XmlNamespaceManager nsmgr = null
    )
        => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetHesApplicationResponseMessageFromElement);

    /// <inheritdoc cref="XmlElementExtensions.GetObjectArrayFromElement{R}(XmlElement, XmlElementExtensions.Allocator{R}, string)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HesApplicationResponseMessage> TryGetHesApplicationResponseMessageArrayFromElement
    (
        [DisallowNull, NotNull] this XmlElement xmlElement,
        string propertyName,
        [AllowNull] string defaultPrefix = null,
        [AllowNull] XmlNamespaceManager nsmgr = null
    )
        => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetHesApplicationResponseMessageFromElement);

}

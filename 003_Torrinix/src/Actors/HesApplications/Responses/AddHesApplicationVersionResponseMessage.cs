/*
 * Wraps the outcome of a request whose result is an IHesApplicationVersion. The outcome is either
 * a successful value or, through ForException, a RequestException, and the base ResponseMessage
 * keeps the request alongside it. The JSON and XML constructors fetch the optional "result" member
 * and hand it, with the whole element, to the base, which reads the rest. Writing reuses the base
 * for JSON and, for XML, surrounds the base's attribute and element writers with an element named
 * after this type. The two static classes expose the internal constructors as extension methods,
 * supplying the "ns" prefix and a namespace manager for XML when none is given.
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
[XmlType(TypeName = "AddHesApplicationVersionResponseMessage", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record AddHesApplicationVersionResponseMessage : ResponseMessage<IHesApplicationVersion>, IAddHesApplicationVersionResponseMessage
{
    /// <inheritdoc/>
    protected override Type EqualityContract => typeof(AddHesApplicationVersionResponseMessage);

    /// <summary>
    /// Builds a successful response to <paramref name="request"/> that carries <paramref name="result"/>.
    /// </summary>
    public AddHesApplicationVersionResponseMessage(IRequestMessage request, IHesApplicationVersion result) : base(request, result)
    {
    }

    /// <inheritdoc/>
    private AddHesApplicationVersionResponseMessage(IRequestMessage request, RequestException error) : base(request, error) { }

    /// <summary>
    /// Creates a new instance of the <see cref="AddHesApplicationVersionResponseMessage"/>
    /// class for a request that failed with an exception.
    /// </summary>
    public static AddHesApplicationVersionResponseMessage ForException(RequestMessage request, RequestException e)
        => new(request, e);

    /// <inheritdoc/>
    internal AddHesApplicationVersionResponseMessage(JsonElement json)
#pragma warning disable CS8604 // Possible null reference argument.
        : base(json.TryGetHesApplicationVersion("result"), json) { }
#pragma warning restore CS8604 // Possible null reference argument.

    /// <inheritdoc/>
    internal AddHesApplicationVersionResponseMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
#pragma warning disable CS8604 // Possible null reference argument.
        : base(xmlElement.TryGetHesApplicationVersionFromElement("result", defaultPrefix, nsmgr), xmlElement, defaultPrefix, nsmgr) { }
#pragma warning restore CS8604 // Possible null reference argument.

    /// <inheritdoc/>
    public override void ToJson(Utf8JsonWriter writer)
    {
        // The type adds no properties of its own, so the base writer produces the whole JSON body
        // unchanged.
        base.ToJson(writer);
    }

    /// <inheritdoc/>
    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // With a null prefix the XmlWriter looks for a prefix already bound to this namespace in
        // scope; if none is bound, it writes the namespace as the default. Either way the element
        // is named AddHesApplicationVersionResponseMessage in that namespace.
        await writer.WriteStartElementAsync((string?)null, "AddHesApplicationVersionResponseMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        // Attributes must be written before any child content, because once a child element is
        // written the start tag is closed and further attributes would fail, so this call has to
        // come first.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        // Child elements come from the base, which holds all of this message's data, and are
        // written inside the element opened above.
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        // Closes the element opened at the start. Every await here uses ConfigureAwait(false), so
        // continuations need not resume on the caller's synchronization context.
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <inheritdoc/>
    [JsonPropertyName("_t")]
    [XmlElement("_t")]
    public override string Type => "Actors/HesApplications/Responses/AddHesApplicationVersion";

    /// <inheritdoc/>
    public override string ToString()
    {
        // Follows the compiler's record format but with this type's own name. When nothing is
        // printed the result is "AddHesApplicationVersionResponseMessage { }".
        var builder = new StringBuilder();
        builder.Append(nameof(AddHesApplicationVersionResponseMessage));
        // The opening brace carries its trailing space, so the member text or the closing brace
        // follows directly after it.
        builder.Append(" { ");
        // A true return means PrintMembers wrote member text, and only then is a separating space
        // added before the brace.
        if (PrintMembers(builder))
            builder.Append(' ');
        // The closing brace is written in every case, either after the members and their space or
        // directly after "{ ".
        builder.Append('}');
        // The builder is local to each call, so every call starts from an empty buffer and
        // repeated calls give the same text for the same state.
        return builder.ToString();
    }

    /// <inheritdoc/>
    protected override bool PrintMembers(StringBuilder builder)
    {
        // There is nothing extra to print, so the base decides both the member text and the
        // returned flag that ToString relies on.
        return base.PrintMembers(builder);
    }

    /// <inheritdoc/>
    public override int GetHashCode()
    {
        // Kept equal to the base hash because no fields are added, so instances that compare equal
        // continue to produce the same hash.
        return base.GetHashCode();
    }

    /// <inheritdoc/>
    public bool Equals(AddHesApplicationVersionResponseMessage? other)
    {
        // Identical references return true at once. Otherwise the base comparison decides, and
        // record equality there also compares EqualityContract, so a response of another type with
        // the same data is not equal.
        return ReferenceEquals(this, other)
            || base.Equals(other);
    }

    /// <inheritdoc/>
    private AddHesApplicationVersionResponseMessage(AddHesApplicationVersionResponseMessage original) : base(original)
    {
    }
}

/// <summary>
/// Provides extension methods for reading a <see cref="AddHesApplicationVersionResponseMessage"/> from a <see cref="JsonElement"/>.
/// </summary>
public static class AddHesApplicationVersionResponseMessageJsonSerializer
{
    /// <inheritdoc cref="JsonElementExtensions.GetObject{R}(JsonElement, Allocator{R})"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddHesApplicationVersionResponseMessage GetAddHesApplicationVersionResponseMessage
    (
        [DisallowNull, NotNull] this JsonElement element
    )
        => new(element);

    /// <inheritdoc cref="JsonElementExtensions.GetObject{R}(JsonElement, Allocator{R})"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddHesApplicationVersionResponseMessage GetAddHesApplicationVersionResponseMessage
    (
        [DisallowNull, NotNull] this JsonElement element,
        string propertyName
    )
        => element.GetObject(propertyName, GetAddHesApplicationVersionResponseMessage);

    /// <inheritdoc cref="JsonElementExtensions.TryGetObject{R}(JsonElement, Allocator{R})"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddHesApplicationVersionResponseMessage? TryGetAddHesApplicationVersionResponseMessage
    (
        [AllowNull] this JsonElement element,
        string propertyName
    )
        => element.TryGetObject(propertyName, GetAddHesApplicationVersionResponseMessage);

    /// <inheritdoc cref="JsonElementExtensions.GetObjectArray{R}(JsonElement, Allocator{R})"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddHesApplicationVersionResponseMessage> GetAddHesApplicationVersionResponseMessageArray
    (
        [DisallowNull, NotNull] this JsonElement element
    )
        => element.GetObjectArray(GetAddHesApplicationVersionResponseMessage);

    /// <inheritdoc cref="JsonElementExtensions.GetObjectArray{R}(JsonElement, Allocator{R})"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddHesApplicationVersionResponseMessage> GetAddHesApplicationVersionResponseMessageArray
    (
        [DisallowNull, NotNull] this JsonElement element,
        string propertyName
    )
        => element.GetObjectArray(propertyName, GetAddHesApplicationVersionResponseMessage);

    /// <inheritdoc cref="JsonElementExtensions.TryGetObject{R}(JsonElement, Allocator{R})"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddHesApplicationVersionResponseMessage> TryGetAddHesApplicationVersionResponseMessageArray
    (
        [AllowNull] this JsonElement element,
        string propertyName
    )
        => element.TryGetObjectArray(propertyName, GetAddHesApplicationVersionResponseMessage);

}

/// <summary>
/// Provides extension methods for reading a <see cref="AddHesApplicationVersionResponseMessage"/> from an <see cref="XmlElement"/>.
/// </summary>
public static class AddHesApplicationVersionResponseMessageXmlSerializer
{
    /// <inheritdoc cref="XmlElementExtensions.GetObjectFromElement{R}(XmlElement, XmlElementExtensions.Allocator{R}, string)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddHesApplicationVersionResponseMessage GetAddHesApplicationVersionResponseMessageFromElement
    (
        [DisallowNull, NotNull] this XmlElement xmlElement,
        [AllowNull] string defaultPrefix = null,
        [AllowNull] XmlNamespaceManager nsmgr = null
    )
        => new(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

    /// <inheritdoc cref="XmlElementExtensions.GetObjectFromElement{R}(XmlElement, XmlElementExtensions.FromElement{R}, string)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddHesApplicationVersionResponseMessage GetAddHesApplicationVersionResponseMessageFromElement
    (
        [DisallowNull, NotNull] this XmlElement xmlElement,
        string propertyName,
        [AllowNull] string defaultPrefix = null,
        [AllowNull] XmlNamespaceManager nsmgr = null
    )
        => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddHesApplicationVersionResponseMessageFromElement);

    /// <inheritdoc cref="XmlElementExtensions.TryGetObjectFromElement{R}(XmlElement, XmlElementExtensions.FromElement{R}, string)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddHesApplicationVersionResponseMessage? TryGetAddHesApplicationVersionResponseMessageFromElement
    (
        [DisallowNull, NotNull] this XmlElement xmlElement,
        string propertyName,
        [AllowNull] string defaultPrefix = null,
        [AllowNull] XmlNamespaceManager nsmgr = null
    )
        => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddHesApplicationVersionResponseMessageFromElement);

    /// <inheritdoc cref="XmlElementExtensions.GetObjectArrayFromElement{R}(XmlElement, XmlElementExtensions.Allocator{R}, string)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddHesApplicationVersionResponseMessage> GetAddHesApplicationVersionResponseMessageArrayFromElement
    (
        [DisallowNull, NotNull] this XmlElement xmlElement,
        string propertyName,
        [AllowNull] string defaultPrefix = null,
        [AllowNull] XmlNamespaceManager nsmgr = null
    )
        => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddHesApplicationVersionResponseMessageFromElement);

    /// <inheritdoc cref="XmlElementExtensions.GetObjectArrayFromElement{R}(XmlElement, XmlElementExtensions.Allocator{R}, string)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddHesApplicationVersionResponseMessage> TryGetAddHesApplicationVersionResponseMessageArrayFromElement
    (
        [DisallowNull, NotNull] this XmlElement xmlElement,
        string propertyName,
        [AllowNull] string defaultPrefix = null,
        [AllowNull] XmlNamespaceManager nsmgr = null
    )
        => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddHesApplicationVersionResponseMessageFromElement);

}

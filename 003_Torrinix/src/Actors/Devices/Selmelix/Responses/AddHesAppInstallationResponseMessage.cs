/*
 * Defines the response to adding a HES application installation, which carries an
 * IHesApplicationInstallation as its result, plus static classes that read it from JSON and XML. A
 * response is created as a success with a result, as a failure through ForException, or by
 * parsing. The parsing constructors read the "result" child and pass the whole element to the base
 * record. ToJson, ToXmlAsync, equality, hashing and printing defer to the base, and this type adds
 * only its element name and its "_t" type string.
 */
namespace Torrinix.Actors.Devices.Selmelix.Responses;

using System;
using System.Net.Http;
using System.Threading.Tasks;
using System.Text;
using System.Text.Json;
using System.Xml;
using System.Xml.Serialization;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Collections.Immutable;
using System.Runtime.CompilerServices;
using Torrinix.Actors.HesApplications;
using Torrinix.Graph;
using Torrinix.Messaging;
using Torrinix.Text.Json;

/// <summary>
/// The XML type name and namespace match the start element that ToXmlAsync writes, so written and
/// read documents use the same qualified name.
/// </summary>
[XmlType("AddHesAppInstallationResponseMessage", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record AddHesAppInstallationResponseMessage : ResponseMessage<IHesApplicationInstallation>,
    IAddHesAppInstallationResponseMessage
{
    /// <summary>
    /// Record equality compares EqualityContract, so an instance of this type never equals a base
    /// ResponseMessage or another derived response, even when their fields match.
    /// </summary>
    protected override Type EqualityContract => typeof(AddHesAppInstallationResponseMessage);

    /// <summary>
    /// Private, so failure responses can only be made through ForException.
    /// </summary>
    private AddHesAppInstallationResponseMessage(IRequestMessage request, RequestException error) : base(request, error)
    {
    }

    /// <summary>
    /// Creates a success response carrying the installation.
    /// </summary>
    public AddHesAppInstallationResponseMessage(IRequestMessage request, IHesApplicationInstallation result, bool? hasMore = null) : base(request, result, hasMore)
    {
    }

    /// <summary>
    /// Takes the concrete RequestMessage, while the constructor it calls accepts any
    /// IRequestMessage.
    /// </summary>
    public static AddHesAppInstallationResponseMessage ForException(RequestMessage request, RequestException e) => new(request, e);

    /// <summary>
    /// Reads the result with TryGetHesApplicationInstallation from "result", and passes the whole
    /// JSON element to the base so the base can read the remaining fields.
    /// </summary>
    internal AddHesAppInstallationResponseMessage(JsonElement json) : base(
        json.TryGetHesApplicationInstallation("result"), json)
    {
    }

    /// <summary>
    /// The "result" child is looked up with an empty prefix and the given manager. defaultPrefix is
    /// passed only to the base constructor.
    /// </summary>
    internal AddHesAppInstallationResponseMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(
        xmlElement.TryGetHesApplicationInstallationFromElement("result", "", nsmgr), xmlElement, defaultPrefix, nsmgr)
    {
        
    }

    /// <inheritdoc/>
    public override void ToJson(Utf8JsonWriter writer)
    {
        base.ToJson(writer);
    }

    /// <inheritdoc/>
    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // The start element carries the namespace directly, with no prefix, so the output does not
        // depend on the prefix used when reading.
        await writer.WriteStartElementAsync(null,"AddHesAppInstallationResponseMessage","urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        // Attributes must be written before any child element, because XmlWriter cannot add
        // attributes to an element once its content has started.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        // Closes the element opened above, so one call writes exactly one complete
        // AddHesAppInstallationResponseMessage element.
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// Serialized as "_t" in both JSON and XML. The string is constant and tells this response
    /// apart from other response types.
    /// </summary>
    [System.Text.Json.Serialization.JsonPropertyName("_t")]
    [XmlElement("_t")]
    public override string Type => "Actors/Devices/Selmelix/Responses/AddHesAppInstallation";

    /// <inheritdoc/>
    public override string ToString()
    {
        // Builds the same shape as the compiler-generated record ToString. With members, the text
        // is "AddHesAppInstallationResponseMessage { X = 1 }". With none, it is
        // "AddHesAppInstallationResponseMessage { }".
        StringBuilder builder = new StringBuilder();
        builder.Append("AddHesAppInstallationResponseMessage");
        builder.Append(" { ");
        
        // PrintMembers returns true when it wrote anything, and only then is the space before the
        // closing brace added.
        if (PrintMembers(builder))
            builder.Append(' ');
        
        builder.Append('}');

        return builder.ToString();
    }

    /// <inheritdoc/>
    protected override bool PrintMembers(StringBuilder builder)
    {
        return base.PrintMembers(builder);
    }

    /// <inheritdoc/>
    public override int GetHashCode() => base.GetHashCode();

    /// <inheritdoc/>
    public bool Equals(AddHesAppInstallationResponseMessage other)
    {
        // The reference check returns early for the same instance. Otherwise the base record
        // comparison runs, and it includes EqualityContract.
        return ReferenceEquals(this, other) || base.Equals(other);
    }
        
    // Deep clone used by with-expression.
    private AddHesAppInstallationResponseMessage(AddHesAppInstallationResponseMessage original) : base(original)
    {
        
    }
}

/// <summary>
/// Extension methods that turn JSON into this response. The element-level method is the per-item
/// reader for the property and array helpers.
/// </summary>
public static class AddHesAppInstallationResponseMessageJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddHesAppInstallationResponseMessage GetAddHesAppInstallationResponseMessage(
            this JsonElement element) =>
        new AddHesAppInstallationResponseMessage(element);

    /// <summary>
    /// Reads the named property through GetObject, with the parameterless overload as the reader.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddHesAppInstallationResponseMessage GetAddHesAppInstallationResponseMessage(
            this JsonElement element, string propertyName) =>
        element.GetObject(propertyName, GetAddHesAppInstallationResponseMessage);

    /// <summary>
    /// Behaves the same as the method above but calls TryGetObject.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddHesAppInstallationResponseMessage TryGetAddHesAppInstallationResponseMessage(
            this JsonElement element, string propertyName) =>
        element.TryGetObject(propertyName, GetAddHesAppInstallationResponseMessage);

    /// <summary>
    /// Treats the element itself as the array and applies the reader to each item.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddHesAppInstallationResponseMessage> GetAddHesAppInstallationResponseMessageArray(
        this JsonElement element) =>
        element.GetObjectArray(GetAddHesAppInstallationResponseMessage);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddHesAppInstallationResponseMessage> GetAddHesAppInstallationResponseMessageArray(
        this JsonElement element, string propertyName) =>
        element.GetObjectArray(propertyName, GetAddHesAppInstallationResponseMessage);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddHesAppInstallationResponseMessage> TryGetAddHesAppInstallationResponseMessageArray(
        this JsonElement element, string propertyName) =>
        element.TryGetObjectArray(propertyName, GetAddHesAppInstallationResponseMessage);
}
    
/// <summary>
/// XML counterparts of the JSON methods. They use the same "ns" prefix and namespace-manager
/// defaults as the other XML serializers in this namespace.
/// </summary>
public static class AddHesAppInstallationResponseMessageXmlSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddHesAppInstallationResponseMessage GetAddHesAppInstallationResponseMessageFromElement(
        this XmlElement xmlElement,
        string defaultPrefix = null,
        XmlNamespaceManager nsmgr = null)
    {
        // The element must already be the message element. The defaults are resolved here before
        // the constructor runs.
        return new AddHesAppInstallationResponseMessage(xmlElement,
                defaultPrefix ?? "ns",
                nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddHesAppInstallationResponseMessage GetAddHesAppInstallationResponseMessageFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string defaultPrefix = null,
        XmlNamespaceManager nsmgr = null)
    {
        // The helper gets the single-element overload as its reader, together with the resolved
        // prefix and manager.
        return xmlElement.GetObjectFromElement(propertyName,
            defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            GetAddHesAppInstallationResponseMessageFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddHesAppInstallationResponseMessage TryGetAddHesAppInstallationResponseMessageFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string defaultPrefix = null,
        XmlNamespaceManager nsmgr = null)
    {
        return xmlElement.TryGetObjectFromElement(propertyName,
            defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            GetAddHesAppInstallationResponseMessageFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddHesAppInstallationResponseMessage> GetAddHesAppInstallationResponseMessageArrayFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string defaultPrefix = null,
        XmlNamespaceManager nsmgr = null)
    {
        return xmlElement.GetObjectArrayFromElement(propertyName,
            defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            GetAddHesAppInstallationResponseMessageFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddHesAppInstallationResponseMessage> TryGetAddHesAppInstallationResponseMessageArrayFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string defaultPrefix = null,
        XmlNamespaceManager nsmgr = null)
    {
        return xmlElement.TryGetObjectArrayFromElement(propertyName,
            defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            GetAddHesAppInstallationResponseMessageFromElement);
    }
}

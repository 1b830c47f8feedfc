/*
 * Represents the outcome of an installation request as a response message that holds either an
 * IHesApplicationInstallation result or a RequestException. Outside parsing, failure responses are
 * created through ForException; the JSON and XML constructors rebuild a response by reading
 * "result" and letting the base read everything else from the same element. The type has no state
 * of its own, so serialization, printing, hashing and equality all go to the base. It adds only
 * its XML element name and its "_t" type string. Two extension classes expose the internal parsers
 * for single objects, named properties and arrays.
 */
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;
using System.Text.Json;
using System.Text.Json.Serialization;
using Torrinix.Graph;
using Torrinix.Messaging;
using Torrinix.Text.Json;

namespace Torrinix.Actors.HesApplications.Responses;

/// <summary>
/// The type has no fields of its own and the hand-written members below only forward to
/// ResponseMessage, so adding a field means extending Equals, GetHashCode, PrintMembers and the
/// copy constructor.
/// </summary>
[XmlType(TypeName="HesApplicationInstallationResponseMessage", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record HesApplicationInstallationResponseMessage : ResponseMessage<IHesApplicationInstallation>, IHesApplicationInstallationResponseMessage, IEquatable<HesApplicationInstallationResponseMessage>
{
    protected override Type EqualityContract => typeof(HesApplicationInstallationResponseMessage);

    /// <summary>
    /// Private, so outside parsing and copying, instances are created only through ForException;
    /// error is nullable at this level.
    /// </summary>
    private HesApplicationInstallationResponseMessage(IRequestMessage request, RequestException? error) : 
        base(request, error)
    {        
    }

    /// <summary>
    /// Takes a concrete RequestMessage, which the private constructor receives as IRequestMessage,
    /// and stores e as the error.
    /// </summary>
    public static HesApplicationInstallationResponseMessage ForException(RequestMessage request, RequestException e)
        => new HesApplicationInstallationResponseMessage(request, e);

    /// <summary>
    /// A missing "result" makes the Try lookup return null; the null-forgiving operator performs no
    /// check, so that null is passed to the base unchanged.
    /// </summary>
    internal HesApplicationInstallationResponseMessage(JsonElement json)
        : base(json.TryGetHesApplicationInstallation("result")!, json)
    {
    }

    /// <summary>
    /// Like the JSON path, "result" is looked up with an empty prefix through the caller's
    /// namespace manager, and a missing child reaches the base as null.
    /// </summary>
    internal HesApplicationInstallationResponseMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
        : base(xmlElement.TryGetHesApplicationInstallationFromElement("result", "", nsmgr)!, xmlElement, defaultPrefix, nsmgr)
    {
    }
    public override void ToJson(Utf8JsonWriter writer)
    {
        // Nothing is added after the base, so the JSON for this type contains only the base
        // message's fields.
        base.ToJson(writer);
    }

    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // Attributes come before child elements because XmlWriter refuses attributes once content
        // has started; this type does not override WriteXmlElementsAsync, so the base writes the
        // child elements.
        await writer.WriteStartElementAsync(null, "HesApplicationInstallationResponseMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }
    /// <summary>
    /// Every instance reports this fixed, path-like type string.
    /// </summary>
    [XmlElement("_t")]
    [JsonPropertyName("_t")]
    public override string Type => "Actors/HesApplications/Responses/HesApplicationInstallation";    

    /// <inheritdoc />
    public override string ToString()
    {
        // Produces "HesApplicationInstallationResponseMessage { members }", or
        // "HesApplicationInstallationResponseMessage { }" when the base prints nothing and returns
        // false.
        System.Text.StringBuilder stringBuilder = new();
        stringBuilder.Append(nameof(HesApplicationInstallationResponseMessage));
        stringBuilder.Append(" { ");
        if (PrintMembers(stringBuilder))
        {
            stringBuilder.Append(' ');
        }
        stringBuilder.Append('}');
        return stringBuilder.ToString();
    }

    /// <inheritdoc />
    protected override bool PrintMembers(System.Text.StringBuilder builder)
    {
        // The base output is the complete member list because this type has no members to add.
        return base.PrintMembers(builder);
    }

    /// <inheritdoc />
    public override int GetHashCode()
        => base.GetHashCode();

    /// <inheritdoc />
    public bool Equals(HesApplicationInstallationResponseMessage? other)
        => (object)this == other || (base.Equals((ResponseMessage<IHesApplicationInstallation>?)other));

    /// <summary>
    /// Used by with-expressions; there is nothing to copy beyond what the base copies.
    /// </summary>
    private HesApplicationInstallationResponseMessage(HesApplicationInstallationResponseMessage original)
    : base(original)
    {        
    }
}
/// <summary>
/// Wraps the internal constructor for a direct parse, a parse of a named property and parses of
/// arrays; the Try overloads have nullable results.
/// </summary>
public static class HesApplicationInstallationResponseMessageJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesApplicationInstallationResponseMessage GetHesApplicationInstallationResponseMessage(this JsonElement element)
        => new(element);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesApplicationInstallationResponseMessage GetHesApplicationInstallationResponseMessage(this JsonElement element, string propertyName)
        => element.GetObject(propertyName, GetHesApplicationInstallationResponseMessage);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesApplicationInstallationResponseMessage? TryGetHesApplicationInstallationResponseMessage(this JsonElement element, string propertyName)
        => element.TryGetObject(propertyName, GetHesApplicationInstallationResponseMessage);      

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HesApplicationInstallationResponseMessage> GetHesApplicationInstallationResponseMessageArray(this JsonElement element)
        => element.GetObjectArray(GetHesApplicationInstallationResponseMessage);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HesApplicationInstallationResponseMessage> GetHesApplicationInstallationResponseMessageArray(this JsonElement element, string propertyName)
        => element.GetObjectArray(propertyName, GetHesApplicationInstallationResponseMessage);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HesApplicationInstallationResponseMessage>? TryGetHesApplicationInstallationResponseMessageArray(this JsonElement element, string propertyName)
        => element.TryGetObjectArray(propertyName, GetHesApplicationInstallationResponseMessage);
}
/// <summary>
/// When the caller passes no prefix or namespace manager, these methods use the prefix "ns" and a
/// manager that maps it to the 2030.5 namespace, then construct or call the shared element helpers
/// with the single-element parser as the factory.
/// </summary>
public static class HesApplicationInstallationResponseMessageXmlSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesApplicationInstallationResponseMessage GetHesApplicationInstallationResponseMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => new(xmlElement, defaultPrefix ?? "ns", nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"));

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesApplicationInstallationResponseMessage GetHesApplicationInstallationResponseMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"), GetHesApplicationInstallationResponseMessageFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesApplicationInstallationResponseMessage? TryGetHesApplicationInstallationResponseMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"), GetHesApplicationInstallationResponseMessageFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HesApplicationInstallationResponseMessage> GetHesApplicationInstallationResponseMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"), GetHesApplicationInstallationResponseMessageFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HesApplicationInstallationResponseMessage>? TryGetHesApplicationInstallationResponseMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"), GetHesApplicationInstallationResponseMessageFromElement);    
}

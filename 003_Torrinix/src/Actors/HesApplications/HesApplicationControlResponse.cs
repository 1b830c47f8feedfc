/*
 * Defines a control response that carries an optional status payload under the key "data" and can
 * be read from and written to both JSON and XML. The record's constructors read JSON and XML, and
 * its writers emit them; each one handles the inherited fields through the base class first and
 * then handles "data". Two static extension classes turn a JsonElement or an XmlElement into this
 * record. Each of their methods passes the matching single-element overload as a delegate to
 * generic object and array helpers.
 */
namespace Torrinix.Actors.HesApplications;

#pragma warning disable CS1591

using Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using System.Text.Json.Serialization;
using System.Xml;
using System.Text.Json;
using Torrinix.Text.Json;
using Torrinix.Graph;

/// <summary>
/// The XML type name and namespace given here are the same ones that ToXmlAsync writes explicitly
/// for the wrapper element.
/// </summary>
[XmlType(TypeName = "HesApplicationControlResponse", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record HesApplicationControlResponse : HesApplicationResponse, IHesApplicationControlResponse
{
    /// <summary>
    /// This property is nullable, and the same "data" name is used as the JSON property and as the
    /// XML element.
    /// </summary>
    [JsonPropertyName("data")]
    [XmlElement("data")]
    public IControlStatusResponse? StatusResponse { get; init; }

    /// <summary>
    /// The getter is expression-bodied, so every instance reports ControlResponse whatever input
    /// built it, and none of the constructors here reads it.
    /// </summary>
    [JsonPropertyName("type")]
    [XmlElement("type")]
    public override HesApplicationResponseType Type => HesApplicationResponseType.ControlResponse;

    public HesApplicationControlResponse(Guid installationId, IControlStatusResponse? statusResponse = null) : base(installationId)
    {
        StatusResponse = statusResponse;
    }

    /// <summary>
    /// The base constructor reads the inherited fields from the same element before this body reads
    /// the "data" property through the Try helper.
    /// </summary>
    internal HesApplicationControlResponse(JsonElement json) : base(json)
    {
        StatusResponse = json.TryGetControlStatusResponse("data");
    }

    /// <summary>
    /// The "data" lookup passes an empty prefix instead of defaultPrefix, while nsmgr is shared
    /// with the base constructor.
    /// </summary>
    internal HesApplicationControlResponse(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(xmlElement, defaultPrefix, nsmgr)
    {
        StatusResponse = xmlElement.TryGetControlStatusResponseFromElement("data", "", nsmgr);
    }

    /// <summary>
    /// The inherited properties are written first, so "data" always follows them in the JSON
    /// object.
    /// </summary>
    public override void ToJson(Utf8JsonWriter writer)
    {
        base.ToJson(writer);

        writer.SafeWriteObject("data", StatusResponse);
    }

    /// <summary>
    /// XmlWriter requires attributes to be written directly after the start element, so
    /// WriteXmlAttributesAsync must run before any child element is written.
    /// </summary>
    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        await writer.WriteStartElementAsync(null, "HesApplicationControlResponse", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// The base class writes its child elements first, and "data" is then written with a null
    /// prefix and a null namespace.
    /// </summary>
    public override async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        await base.WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.SafeWriteObjectToElementAsync("data", null, null, StatusResponse).ConfigureAwait(false);
    }
}

/// <summary>
/// Every method funnels into the internal JSON constructor, and the single-argument overload is the
/// delegate handed to the generic object and array readers.
/// </summary>
public static class HesApplicationControlResponseJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesApplicationControlResponse GetHesApplicationControlResponse(this JsonElement element) => new(json: element);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesApplicationControlResponse GetHesApplicationControlResponse(this JsonElement element, string propertyName) { return element.GetObject(propertyName, GetHesApplicationControlResponse); }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesApplicationControlResponse? TryGetHesApplicationControlResponse(this JsonElement element, string propertyName) { return element.TryGetObject(propertyName, GetHesApplicationControlResponse); }

    /// <summary>
    /// The null-forgiving operator suppresses the nullable warning on the helper's result, while
    /// the list elements themselves stay nullable.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HesApplicationControlResponse?> GetHesApplicationControlResponseArray(this JsonElement element) { return element.GetObjectArray(GetHesApplicationControlResponse)!; }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HesApplicationControlResponse?>? GetHesApplicationControlResponseArray(this JsonElement element, string propertyName) { return element.GetObjectArray(propertyName, GetHesApplicationControlResponse); }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HesApplicationControlResponse?>? TryGetHesApplicationControlResponseArray(this JsonElement element, string propertyName) { return element.TryGetObjectArray(propertyName, GetHesApplicationControlResponse); }
}

/// <summary>
/// Every method defaults the prefix to "ns" and builds a namespace manager that maps "ns" to
/// urn:ieee:std:2030.5:ns when none is given. For example, a call with only a property name
/// searches with prefix "ns" in that namespace.
/// </summary>
public static class HesApplicationControlResponseXmlSerializer
{
    /// <summary>
    /// This overload is the delegate used by all the lookup methods below, and it applies the same
    /// defaults for a direct call.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesApplicationControlResponse GetHesApplicationControlResponseFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => new(xmlElement: xmlElement, defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesApplicationControlResponse GetHesApplicationControlResponseFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) { return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetHesApplicationControlResponseFromElement); }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesApplicationControlResponse? TryGetHesApplicationControlResponseFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) { return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetHesApplicationControlResponseFromElement); }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HesApplicationControlResponse?>? GetHesApplicationControlResponseArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) { return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetHesApplicationControlResponseFromElement); }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HesApplicationControlResponse?>? TryGetHesApplicationControlResponseArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) { return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetHesApplicationControlResponseFromElement); }
}

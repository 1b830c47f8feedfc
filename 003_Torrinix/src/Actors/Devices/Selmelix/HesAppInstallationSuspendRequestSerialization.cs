using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Actors.HesApplications;
using Torrinix.Graph;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix;

#pragma warning disable CS0108 // hide inherited member warning
/// <summary>
/// A request to cause the suspension of a HES application installation.
/// </summary>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "HesAppInstallationSuspendRequest")]
public sealed record HesAppInstallationSuspendRequest : IHesAppInstallationSuspendRequest, IGraphSerializable
{
    /// <summary>
    /// The unique identification of a HES app installation.
    /// </summary>
    [JsonPropertyName("hesAppId")]
    [XmlElement("hesAppId")]
    public Guid HesAppId { get; init; }

    /// <summary>
    /// The reason why the HES application installation is suspended.
    /// </summary>
    [JsonPropertyName("suspendedReason")]
    [XmlElement("suspendedReason")]
    public SuspendedReason SuspendedReason { get; init; }

#pragma warning restore CS0108
    /// <summary>
    /// Initializes a new instance of the <see cref="HesAppInstallationSuspendRequest" /> class.
    /// </summary>
    /// <param name="hesAppId">
    /// The unique identification of a HES app installation.
    /// </param>
    /// <param name="suspendedReason">
    /// The reason why the HES application installation is suspended.
    /// </param>
    public HesAppInstallationSuspendRequest(Guid hesAppId, SuspendedReason suspendedReason)
    {
        // The public constructor stores both values as given. A Guid.Empty identifier or an
        // undefined enum value is accepted without any check.
        HesAppId = hesAppId;
        SuspendedReason = suspendedReason;
    }

    /// <summary>
    /// Reads the shape produced by ToJson: an object holding hesAppId and suspendedReason. The
    /// property names must stay in step with the JsonPropertyName attributes and the writer below.
    /// </summary>
    internal HesAppInstallationSuspendRequest(JsonElement json)
    {
        // Reads the identifier with the Guid helper, the same one ToJson's WriteGuid pairs with,
        // so a value round-trips through JSON unchanged.
        HesAppId = json.GetGuid("hesAppId");
        // Parsed with the SuspendedReason helper. It must accept the string-enum form that
        // WriteStringEnum produces, or JSON written here cannot be read back.
        SuspendedReason = json.GetSuspendedReason("suspendedReason");
    }

    /// <summary>
    /// Reads the shape produced by WriteXmlElementsAsync. The public extension methods supply
    /// defaults before calling this: the prefix "ns" and the element's default namespace manager.
    /// </summary>
    internal HesAppInstallationSuspendRequest(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        // The prefix is resolved through nsmgr, so the manager must map it to the namespace the
        // child elements were written in.
        HesAppId = xmlElement.GetGuidFromElement("hesAppId", defaultPrefix, nsmgr);
        SuspendedReason = xmlElement.GetSuspendedReasonFromElement("suspendedReason", defaultPrefix, nsmgr);
    }

    /// <summary>
    /// used by serialization to serialize this HesAppInstallationSuspendRequest into a JSON data stream
    /// </summary>
    /// <param name="writer"></param>
    public void ToJson(Utf8JsonWriter writer)
    {
        // The JSON writer emits only the properties, without an enclosing object. The caller has
        // to open and close the object around this call.
        writer.WriteGuid("hesAppId", HesAppId);
        // Written as the enum's name. This keeps the JSON stable if the numeric values of
        // SuspendedReason are reordered, but it ties the JSON to the member names.
        writer.WriteStringEnum("suspendedReason", SuspendedReason);
    }

    /// <summary>
    /// used by serialization to serialize this HesAppInstallationSuspendRequest into an xml element stream
    /// </summary>
    /// <param name="writer"></param>
    public async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // The start element carries the IEEE 2030.5 namespace explicitly with a null prefix, so
        // the writer emits it as the default namespace on this element. Child elements written
        // later with null namespace arguments then sit inside that default namespace, matching the
        // XmlType attribute on the record.
        await writer.WriteStartElementAsync(null, "HesAppInstallationSuspendRequest", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        
        // Attributes have to be written before any child element, because XmlWriter only accepts
        // attributes while the start tag is still open. Reversing these two calls would make any
        // future attribute fail once an element has been written.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        // Element order here follows WriteXmlElementsAsync, which writes hesAppId before
        // suspendedReason, the same order the JSON writer uses.
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        
        // Closes the element opened above. This method always leaves the writer at the same depth
        // it found it, so callers can write sibling records one after another.
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }
    
    /// <summary>
    /// used by serialization to serialize all xml attributes of HesAppInstallationSuspendRequest into an xml element stream
    /// </summary>
    /// <param name="writer"></param>
    public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
    {
        // This record has no XML attributes, so there is nothing to write. The method still exists
        // so ToXmlAsync keeps the same attribute-then-element shape as types that do have
        // attributes.
        return ValueTask.CompletedTask;
    }
    
    /// <summary>
    /// used by serialization to serialize all xml elements of HesAppInstallationSuspendRequest into an xml element stream
    /// </summary>
    /// <param name="writer"></param>
    public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        // Passing null for both prefix and namespace leaves the child in whatever default
        // namespace is in scope. Here that is the 2030.5 namespace set by the enclosing start
        // element, so this method assumes it is called inside that element.
        await writer.WriteGuidToElementAsync("hesAppId",  null, null, HesAppId).ConfigureAwait(false);
        // The enum is written as its name, not its numeric value, mirroring the JSON form.
        // Renaming a SuspendedReason member therefore changes the wire format in both XML and
        // JSON.
        await writer.WriteStringEnumToElementAsync("suspendedReason",  null, null, SuspendedReason).ConfigureAwait(false);
    }
}

/// <summary>
/// extensions to help json serialization happen more smoothly
/// </summary>
public static class HesAppInstallationSuspendRequestJsonSerializer
{
    /// <summary>
    /// This gets an HesAppInstallationSuspendRequest from a JSON element
    /// </summary>
    /// <param name="element"></param>
    /// <returns></returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesAppInstallationSuspendRequest GetHesAppInstallationSuspendRequest(this JsonElement element) => new HesAppInstallationSuspendRequest(element);

    /// <summary>
    /// This gets HesAppInstallationSuspendRequest from a property within this json element.
    /// </summary>
    /// <param name="element"></param>
    /// <param name="propertyName"></param>
    /// <returns></returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesAppInstallationSuspendRequest GetHesAppInstallationSuspendRequest(this JsonElement element, string propertyName) => element.GetObject(propertyName, GetHesAppInstallationSuspendRequest);

    /// <summary>
    /// This tries to get a HesAppInstallationSuspendRequest from a property within this json element.
    /// </summary>
    /// <param name="element"></param>
    /// <param name="propertyName"></param>
    /// <returns></returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesAppInstallationSuspendRequest? TryGetHesAppInstallationSuspendRequest(this JsonElement element, string propertyName) => element.TryGetObject(propertyName, GetHesAppInstallationSuspendRequest);

    /// <summary>
    /// This gets an array of HesAppInstallationSuspendRequest from a JSON element
    /// </summary>
    /// <param name="element"></param>
    /// <returns></returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HesAppInstallationSuspendRequest> GetHesAppInstallationSuspendRequestArray(this JsonElement element) => element.GetObjectArray(GetHesAppInstallationSuspendRequest);

    /// <summary>
    /// This gets an array of HesAppInstallationSuspendRequest from a property within this json element.
    /// </summary>
    /// <param name="element"></param>
    /// <param name="propertyName"></param>
    /// <returns></returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HesAppInstallationSuspendRequest> GetHesAppInstallationSuspendRequestArray(this JsonElement element, string propertyName) => element.GetObjectArray(propertyName, GetHesAppInstallationSuspendRequest);

    /// <summary>
    /// This tries to get an array of HesAppInstallationSuspendRequest from a property within this json element.
    /// </summary>
    /// <param name="element"></param>
    /// <param name="propertyName"></param>
    /// <returns></returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HesAppInstallationSuspendRequest>? TryGetHesAppInstallationSuspendRequestArray(this JsonElement element, string propertyName) => element.TryGetObjectArray(propertyName, GetHesAppInstallationSuspendRequest);
}

/// <summary>
/// extensions to help xml serialization happen more smoothly
/// </summary>
public static class HesAppInstallationSuspendRequestXmlSerializer
{
    /// <summary>
    /// This creates a new HesAppInstallationSuspendRequest from this XmlElement with the passed defaultPrefix and nsmgr
    /// </summary>
    /// <param name="xmlElement"></param>
    /// <param name="defaultPrefix"></param>
    /// <param name="nsmgr"></param>
    /// <returns></returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesAppInstallationSuspendRequest GetHesAppInstallationSuspendRequestFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => new HesAppInstallationSuspendRequest(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager());

    /// <summary>
    /// This gets the HesAppInstallationSuspendRequest property from this xmlElement
    /// </summary>
    /// <param name="xmlElement"></param>
    /// <param name="propertyName"></param>
    /// <param name="defaultPrefix"></param>
    /// <param name="nsmgr"></param>
    /// <returns></returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesAppInstallationSuspendRequest GetHesAppInstallationSuspendRequestFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetHesAppInstallationSuspendRequestFromElement);

    /// <summary>
    /// This tries to get the HesAppInstallationSuspendRequest property from this xmlElement. If the property doesn't exist, null is returned
    /// </summary>
    /// <param name="xmlElement"></param>
    /// <param name="propertyName"></param>
    /// <param name="defaultPrefix"></param>
    /// <param name="nsmgr"></param>
    /// <returns></returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesAppInstallationSuspendRequest? TryGetHesAppInstallationSuspendRequestFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetHesAppInstallationSuspendRequestFromElement);

    /// <summary>
    /// This gets an array of HesAppInstallationSuspendRequest
    /// </summary>
    /// <param name="xmlElement"></param>
    /// <param name="propertyName"></param>
    /// <param name="defaultPrefix"></param>
    /// <param name="nsmgr"></param>
    /// <returns></returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HesAppInstallationSuspendRequest> GetHesAppInstallationSuspendRequestArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetHesAppInstallationSuspendRequestFromElement);

    /// <summary>
    /// This gets an array of HesAppInstallationSuspendRequest
    /// </summary>
    /// <param name="xmlElement"></param>
    /// <param name="propertyName"></param>
    /// <param name="defaultPrefix"></param>
    /// <param name="nsmgr"></param>
    /// <returns></returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HesAppInstallationSuspendRequest>? TryGetHesAppInstallationSuspendRequestArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetHesAppInstallationSuspendRequestFromElement);
}

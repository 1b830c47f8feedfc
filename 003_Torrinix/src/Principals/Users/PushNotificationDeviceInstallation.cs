/*
 * Defines an immutable push-notification device installation with four fields: installation id,
 * platform, push channel and user id. It can be built directly or read from a JsonElement or an
 * XmlElement. It can write itself back out as JSON properties or as a namespaced XML element.
 * Every read and write path uses the same four names, so JSON and XML output can be read back by
 * the matching constructor. The two static classes are extension-method entry points:
 * named-property and array lookups go through the shared helpers, which get the element or XML
 * constructor as their per-item factory.
 */
using Torrinix.Text.Json;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
namespace Torrinix.Principals.Users;


/// <summary>
/// The XmlType, JsonPropertyName and XmlElement attributes only matter to reflection-based
/// serializers. The hand-written paths below hard-code the same names, so a rename must change
/// both.
/// </summary>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "PushNotificationDeviceInstallation")]
public sealed record PushNotificationDeviceInstallation : IPushNotificationDeviceInstallation
{
    /// <summary>
    /// Stores the arguments exactly as given, with no null or format checks. As a record, two
    /// instances with the same four values compare equal.
    /// </summary>
    public PushNotificationDeviceInstallation(string installationId, PushNotificationPlatform platform,
        string pushChannel, string userId)
    {
        InstallationId = installationId;
        Platform = platform;
        PushChannel = pushChannel;
        UserId = userId;
    }

    /// <summary>
    /// Reads the same four property names that ToJson writes, so a written object can be read back
    /// here.
    /// </summary>
    internal PushNotificationDeviceInstallation(JsonElement json)
    {
        InstallationId = json.GetString("installationId");
        Platform = json.GetPushNotificationPlatform("platform");
        PushChannel = json.GetString("pushChannel");
        UserId = json.GetString("userId");
    }

    /// <summary>
    /// The prefix is applied to the string fields and to Platform alike.
    /// </summary>
    internal PushNotificationDeviceInstallation(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        // Fields are read in a fixed order that matches WriteXmlElementsAsync.
        InstallationId = xmlElement.GetStringFromElement("installationId", defaultPrefix, nsmgr);
        Platform = xmlElement.GetPushNotificationPlatformFromElement("platform", defaultPrefix, nsmgr);
        PushChannel = xmlElement.GetStringFromElement("pushChannel", defaultPrefix, nsmgr);
        UserId = xmlElement.GetStringFromElement("userId", defaultPrefix, nsmgr);
    }

    /// <summary>
    /// Writes only the four properties and never opens or closes an object. The caller must call
    /// WriteStartObject before this and WriteEndObject after it.
    /// </summary>
    public void ToJson(Utf8JsonWriter writer)
    {
        writer.WriteString("installationId", InstallationId);
        writer.WriteEnum("platform", Platform);
        writer.WriteString("pushChannel", PushChannel);
        writer.WriteString("userId", UserId);
    }

    /// <summary>
    /// Produces a complete element: the start tag in the urn:ieee:std:2030.5:ns namespace with no
    /// explicit prefix, then attributes, then children, then the end tag.
    /// </summary>
    public async ValueTask ToXmlAsync(XmlWriter writer)
    {
        await writer.WriteStartElementAsync(null, "PushNotificationDeviceInstallation", "urn:ieee:std:2030.5:ns")
            .ConfigureAwait(false);
        // Attributes must come before any child content, because XmlWriter attaches attributes
        // only to a start tag that is still open. Swapping this call with the next one would break
        // once attributes exist.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// Returns an already-completed ValueTask, so no attributes are written. ToXmlAsync still calls
    /// it to keep the attribute-then-element order.
    /// </summary>
    public ValueTask WriteXmlAttributesAsync(XmlWriter writer) => default;

    /// <summary>
    /// Writes the child elements without wrapping them. Passing null for prefix and namespace
    /// leaves the namespace choice to the shared helpers.
    /// </summary>
    public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        await writer.WriteStringToElementAsync("installationId", null, null, InstallationId).ConfigureAwait(false);
        await writer.WriteEnumToElementAsync("platform", null, null, Platform).ConfigureAwait(false);
        await writer.WriteStringToElementAsync("pushChannel", null, null, PushChannel).ConfigureAwait(false);
        await writer.WriteStringToElementAsync("userId", null, null, UserId).ConfigureAwait(false);
    }

    [JsonPropertyName("installationId"),
     XmlElement("installationId")]
    public string InstallationId { get; init; }

    [JsonPropertyName("platform"),
     XmlElement("platform")]
    public PushNotificationPlatform Platform { get; init; }

    [JsonPropertyName("pushChannel"),
     XmlElement("pushChannel")]
    public string PushChannel { get; init; }

    [JsonPropertyName("userId"),
     XmlElement("userId")]
    public string UserId { get; init; }
}

/// <summary>
/// JSON entry points. The named and array overloads pass the single-element overload as the factory
/// that turns each JsonElement into an instance.
/// </summary>
public static class PushNotificationDeviceInstallationJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static PushNotificationDeviceInstallation GetPushNotificationDeviceInstallation(this JsonElement element) =>
        new(element);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static PushNotificationDeviceInstallation GetPushNotificationDeviceInstallation(this JsonElement element,
        string propertyName) => element.GetObject(propertyName, GetPushNotificationDeviceInstallation);

    /// <summary>
    /// Return type is non-nullable. How a missing property is handled depends on TryGetObject.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static PushNotificationDeviceInstallation TryGetPushNotificationDeviceInstallation(
        this JsonElement element, string propertyName) => element.TryGetObject(propertyName,
        GetPushNotificationDeviceInstallation);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<PushNotificationDeviceInstallation> GetPushNotificationDeviceInstallationArray(
        this JsonElement element) =>
        element.GetObjectArray(GetPushNotificationDeviceInstallation);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<PushNotificationDeviceInstallation> GetPushNotificationDeviceInstallationArray(
        this JsonElement element, string propertyName) => element.GetObjectArray(propertyName,
        GetPushNotificationDeviceInstallation);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<PushNotificationDeviceInstallation>
        TryGetPushNotificationDeviceInstallationArray(this JsonElement element, string propertyName) =>
        element.TryGetObjectArray(propertyName, GetPushNotificationDeviceInstallation);
}

/// <summary>
/// XML entry points. Every overload substitutes "ns" for a null prefix and the element's
/// DefaultNamespaceManager() for a null manager before reading.
/// </summary>
public static class PushNotificationDeviceInstallationXmlSerializer
{
    /// <summary>
    /// Called with only the element, for example
    /// el.GetPushNotificationDeviceInstallationFromElement(), this runs the internal constructor
    /// with prefix "ns" and el.DefaultNamespaceManager().
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static PushNotificationDeviceInstallation GetPushNotificationDeviceInstallationFromElement(
        this XmlElement xmlElement,
        string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => new(xmlElement,
        defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager());

    /// <summary>
    /// The method group passed last becomes the per-item factory, and the resolved prefix and
    /// manager are passed along to it. Nested lookups therefore reuse the same namespace setup.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static PushNotificationDeviceInstallation GetPushNotificationDeviceInstallationFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.GetObjectFromElement(propertyName,
        defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(),
        GetPushNotificationDeviceInstallationFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static PushNotificationDeviceInstallation TryGetPushNotificationDeviceInstallationFromElement(
        this XmlElement xmlElement, string propertyName,
        string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.TryGetObjectFromElement(
        propertyName,
        defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(),
        GetPushNotificationDeviceInstallationFromElement);

    /// <summary>
    /// Array variant of the named lookup, using the same defaults and the same factory for each
    /// item.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<PushNotificationDeviceInstallation>
        GetPushNotificationDeviceInstallationArrayFromElement(
            this XmlElement xmlElement, string propertyName, string? defaultPrefix = null,
            XmlNamespaceManager? nsmgr = null) => xmlElement.GetObjectArrayFromElement(propertyName,
        defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(),
        GetPushNotificationDeviceInstallationFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<PushNotificationDeviceInstallation>
        TryGetPushNotificationDeviceInstallationArrayFromElement(
            this XmlElement xmlElement, string propertyName, string? defaultPrefix = null,
            XmlNamespaceManager? nsmgr = null) => xmlElement.TryGetObjectArrayFromElement(propertyName,
        defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(),
        GetPushNotificationDeviceInstallationFromElement);
}

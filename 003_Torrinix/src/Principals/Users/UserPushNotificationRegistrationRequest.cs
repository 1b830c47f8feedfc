/*
 * Holds one push-notification device installation and moves it to and from JSON and XML in the
 * IEEE 2030.5 namespace, using the name "installation" in both formats. Reading goes through the
 * internal JSON and XML constructors, which the serializer extension classes call. Writing goes
 * through ToJson or through ToXmlAsync, which wraps the child elements in a
 * UserPushNotificationRegistrationRequest element.
 */
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Graph;
using Torrinix.Text.Json;

namespace Torrinix.Principals.Users;

/// <inheritdoc cref="IUserPushNotificationRegistrationRequest"/>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "UserPushNotificationRegistrationRequest")]
public sealed record UserPushNotificationRegistrationRequest : IUserPushNotificationRegistrationRequest, IGraphSerializable, IXmlSerialize, IJsonSerialize
{
    /// <summary>
    /// Initialization Constructor...
    /// </summary>
    /// <inheritdoc cref="IUserPushNotificationRegistrationRequest"/>
    public UserPushNotificationRegistrationRequest(IPushNotificationDeviceInstallation installation)
        => Installation = installation;

    /// <summary>
    /// Serialization Constructor...
    /// </summary>
    internal UserPushNotificationRegistrationRequest(JsonElement json)
    => Installation = json.GetPushNotificationDeviceInstallation("installation");

    /// <summary>
    /// Serialization Constructor...
    /// </summary>
    internal UserPushNotificationRegistrationRequest(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
        => Installation = xmlElement.GetPushNotificationDeviceInstallationFromElement("installation", string.Empty, nsmgr);

    /// <inheritdoc/>
    public void ToJson(Utf8JsonWriter writer)
        => writer.WriteObject("installation", Installation);

    /// <inheritdoc/>
    public async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // No prefix is given, so the writer decides how the 2030.5 namespace is bound on this root
        // element.
        await writer.WriteStartElementAsync(default, "UserPushNotificationRegistrationRequest", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        // An XmlWriter needs attributes before any child content, so this call comes before the
        // elements even though it writes nothing.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        // Closes the root element only after the installation child has been written.
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <inheritdoc/>
    public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
        => ValueTask.CompletedTask;

    /// <inheritdoc/>
    public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
        => await AsyncXmlElementExtensions.WriteObjectToElementAsync(writer, "installation", null, null, Installation).ConfigureAwait(false);

    /// <inheritdoc/>
    [JsonPropertyName("installation")]
    [XmlElement("installation")]
    public IPushNotificationDeviceInstallation Installation { get; init; }
}

/*
 * Holds the description of one application version (its identity, name and version string, plus
 * optional device models, dependencies, price, trial, status and release details) and moves it
 * between JSON, XML and code. Three constructors fill the same init-only properties: one from a
 * JsonElement, one from caller values, and one from an XmlElement with a prefix and namespace
 * manager. ToJson and ToXmlAsync write those properties back under the same short names that the
 * readers look up. A name changed in one place must also be changed in the matching reader, writer
 * and serialization attribute.
 */
using Torrinix.Actors.Devices.Selmelix;
using Torrinix.Text.Json;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using System.Collections.Immutable;

namespace Torrinix.Actors.HesApplications;


/// <summary>
/// Message for providing information about the applications on the Edge Device and the installed Applications.
/// </summary>
[global::System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "HesApplicationVersionDefinition")]
public sealed record HesApplicationVersionDefinition : IHesApplicationVersionDefinition
{
    /// <summary>
    /// Reads the JSON object by property name, so key order in the input does not matter. appId,
    /// appName and version go through the Get readers because their properties are non-nullable.
    /// Every other key goes through a Try reader and may leave its property null.
    /// </summary>
    internal HesApplicationVersionDefinition(JsonElement json)
    {
        ApplicationId = json.GetGuid("appId");
        ApplicationName = json.GetString("appName");
        // Device models, price, trial and status are each delegated to their own type's JSON
        // serializer instead of being read as plain values here.
        DeviceModels = DeviceModelJsonSerializer.TryGetDeviceModelArray(json, "deviceModels");
        ExeLink = json.TryGetString("exeLink");
        FirmwareDependencies = json.TryGetStringArray("firmwareDep");
        HardwareDependencies = json.TryGetStringArray("hardwareDep");
        // IsLatest is a nullable bool, so an unset flag stays distinct from an explicit false.
        IsLatest = json.TryGetBoolean("latest");
        Price = PriceJsonSerializer.TryGetPrice(json, "price");
        ReleaseDate = json.TryGetDateTimeOffset("release");
        ReleaseNotes = json.TryGetString("releaseNotes");
        Requirements = json.TryGetString("requirements");
        Trial = TrialJsonSerializer.TryGetTrial(json, "trial");
        VersionNumber = json.GetString("version");
        VersionStatus = HesApplicationVersionStatusJsonSerializer.TryGetHesApplicationVersionStatus(json, "status");
    }

    /// <summary>
    /// applicationId, applicationName and versionNumber are the only required arguments, matching
    /// the three members the readers fetch with Get. All other members default to null.
    /// </summary>
    public HesApplicationVersionDefinition(Guid applicationId, string applicationName, string versionNumber, IEnumerable<DeviceModel>? deviceModels = null, string? exeLink = null, IEnumerable<string>? firmwareDependencies = null, IEnumerable<string>? hardwareDependencies = null, bool? isLatest = null, IPrice? price = null, DateTimeOffset? releaseDate = null, string? releaseNotes = null, string? requirements = null, ITrial? trial = null, HesApplicationVersionStatus? versionStatus = null)
    {
        ApplicationId = applicationId;
        ApplicationName = applicationName;
        // ToImmutableArray copies the caller's sequence, so later changes to that collection do
        // not reach the record. A null argument stays null rather than becoming an empty list.
        DeviceModels = deviceModels?.ToImmutableArray();
        ExeLink = exeLink;
        FirmwareDependencies = firmwareDependencies?.ToImmutableArray();
        HardwareDependencies = hardwareDependencies?.ToImmutableArray();
        IsLatest = isLatest;
        Price = price;
        ReleaseDate = releaseDate;
        ReleaseNotes = releaseNotes;
        Requirements = requirements;
        VersionStatus = versionStatus;
        Trial = trial;
        VersionNumber = versionNumber;
    }
    /// <summary>
    /// Uses the same element names as the JSON keys, with nsmgr shared by every lookup. Scalar
    /// elements are looked up with defaultPrefix. The nested device model, price, trial and status
    /// elements are passed an empty prefix instead.
    /// </summary>
    internal HesApplicationVersionDefinition(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        ApplicationId = xmlElement.GetGuidFromElement("appId", defaultPrefix, nsmgr);
        ApplicationName = xmlElement.GetStringFromElement("appName", defaultPrefix, nsmgr);
        DeviceModels = xmlElement.TryGetDeviceModelArrayFromElement("deviceModels", "", nsmgr);
        ExeLink = xmlElement.TryGetStringFromElement("exeLink", defaultPrefix, nsmgr);
        FirmwareDependencies = xmlElement.TryGetStringArrayFromElement("firmwareDep", defaultPrefix, nsmgr);
        HardwareDependencies = xmlElement.TryGetStringArrayFromElement("hardwareDep", defaultPrefix, nsmgr);
        IsLatest = xmlElement.TryGetBooleanFromElement("latest", defaultPrefix, nsmgr);
        Price = xmlElement.TryGetPriceFromElement("price", "", nsmgr);
        ReleaseDate = xmlElement.TryGetDateTimeOffsetFromElement("release", defaultPrefix, nsmgr);
        ReleaseNotes = xmlElement.TryGetStringFromElement("releaseNotes", defaultPrefix, nsmgr);
        Requirements = xmlElement.TryGetStringFromElement("requirements", defaultPrefix, nsmgr);
        Trial = xmlElement.TryGetTrialFromElement("trial", "", nsmgr);
        VersionNumber = xmlElement.GetStringFromElement("version", defaultPrefix, nsmgr);
        VersionStatus = xmlElement.TryGetHesApplicationVersionStatusFromElement("status", "", nsmgr);
    }

    /// <summary>
    /// Writes properties into a JSON object the caller has already opened; this method neither
    /// starts nor ends the object. Required members use the plain writers and nullable members use
    /// the SafeWrite helpers.
    /// </summary>
    public void ToJson(Utf8JsonWriter writer)
    {
        writer.WriteGuid("appId", ApplicationId);
        writer.WriteString("appName", ApplicationName);
        writer.SafeWriteStringEnumArray("deviceModels", DeviceModels);
        writer.SafeWriteString("exeLink", ExeLink);
        writer.SafeWriteStringArray("firmwareDep", FirmwareDependencies);
        writer.SafeWriteStringArray("hardwareDep", HardwareDependencies);
        writer.SafeWriteBoolean("latest", IsLatest);
        writer.SafeWriteObject("price", Price);
        writer.SafeWriteDateTimeOffset("release", ReleaseDate);
        writer.SafeWriteString("releaseNotes", ReleaseNotes);
        writer.SafeWriteString("requirements", Requirements);
        // Status is written before trial here, while the constructors assign trial first. Because
        // JSON is read back by key, this order only affects the text produced.
        writer.SafeWriteStringEnum("status", VersionStatus);
        writer.SafeWriteObject("trial", Trial);
        writer.WriteString("version", VersionNumber);
    }
    /// <summary>
    /// Wraps the member elements in a HesApplicationVersionDefinition element in the 2030.5
    /// namespace with no prefix, for example &lt;HesApplicationVersionDefinition
    /// xmlns="urn:ieee:std:2030.5:ns"&gt;…&lt;/HesApplicationVersionDefinition&gt;.
    /// </summary>
    public async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // Each await uses ConfigureAwait(false), so continuations need not resume on the caller's
        // synchronization context.
        await writer.WriteStartElementAsync(default, "HesApplicationVersionDefinition", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);

        // Attributes must be written after the start element and before any child content, because
        // XmlWriter cannot add attributes to an element once content has been written. This call
        // therefore has to stay between the start element and the element writer.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);

        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        // Closes the element opened above, after all children are written; skipping it would leave
        // the writer inside this element.
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }
    /// <summary>
    /// The type has no XML attributes, so this returns an already completed ValueTask and writes
    /// nothing. It still serves as the attribute step that ToXmlAsync calls.
    /// </summary>
    public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
        => default;

    /// <summary>
    /// Writes only the child elements and no enclosing element; ToXmlAsync supplies the enclosing
    /// element. Every call passes default for prefix and namespace. The elements come out in a
    /// fixed order from appId to version, which is the order a reader of the produced XML sees.
    /// </summary>
    public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        await writer.WriteGuidToElementAsync("appId", default, default, ApplicationId).ConfigureAwait(false);
        await writer.WriteStringToElementAsync("appName", default, default, ApplicationName).ConfigureAwait(false);
        // Device models and status are enums written as strings, matching the string enum writers
        // used in ToJson.
        await writer.SafeWriteStringEnumArrayToElementAsync("deviceModels", default, default, DeviceModels).ConfigureAwait(false);
        await writer.SafeWriteStringToElementAsync("exeLink", default, default, ExeLink).ConfigureAwait(false);
        await writer.SafeWriteStringArrayToElementAsync("firmwareDep", default, default, FirmwareDependencies).ConfigureAwait(false);
        await writer.SafeWriteStringArrayToElementAsync("hardwareDep", default, default, HardwareDependencies).ConfigureAwait(false);
        await writer.SafeWriteBooleanToElementAsync("latest", default, default, IsLatest).ConfigureAwait(false);
        // Price and trial are interface-typed objects, so they go through the object writer rather
        // than a value writer.
        await writer.SafeWriteObjectToElementAsync("price", default, default, Price).ConfigureAwait(false);
        await writer.SafeWriteDateTimeOffsetToElementAsync("release", default, default, ReleaseDate).ConfigureAwait(false);
        await writer.SafeWriteStringToElementAsync("releaseNotes", default, default, ReleaseNotes).ConfigureAwait(false);
        await writer.SafeWriteStringToElementAsync("requirements", default, default, Requirements).ConfigureAwait(false);
        await writer.SafeWriteStringEnumToElementAsync("status", default, default, VersionStatus).ConfigureAwait(false);
        await writer.SafeWriteObjectToElementAsync("trial", default, default, Trial).ConfigureAwait(false);
        // version comes last and, like appId and appName, uses a plain writer rather than a
        // SafeWrite helper because its property is non-nullable.
        await writer.WriteStringToElementAsync("version", default, default, VersionNumber).ConfigureAwait(false);
    }

    /// <summary>
    /// Unique Application uid
    /// </summary>
    [JsonPropertyName("appId")]
    [XmlElement("appId")]
    public Guid ApplicationId { get; init; }

    /// <summary>
    /// Application name
    /// </summary>
    [JsonPropertyName("appName")]
    [XmlElement("appName")]
    public string ApplicationName { get; init; }

    /// <summary>
    /// Supported Device Models list. Can be multiple device models for an application.  If null, then application works on all device models
    /// </summary>
    [JsonPropertyName("deviceModels")]
    [XmlElement("deviceModels")]
    public IReadOnlyList<DeviceModel>? DeviceModels { get; init; }

    /// <summary>
    /// Url to download the .exe
    /// </summary>
    [JsonPropertyName("exeLink")]
    [XmlElement("exeLink")]
    public string? ExeLink { get; init; }

    /// <summary>
    /// Particular firmware details needed for this associated app. Can be null if no specific firmware version is needed.
    /// </summary>
    [JsonPropertyName("firmwareDep")]
    [XmlElement("firmwareDep")]
    public IReadOnlyList<string>? FirmwareDependencies { get; init; }

    /// <summary>
    /// Particular hardware details needed for this associated app.  Can be null if no specific hardware is needed for this app.
    /// </summary>
    [JsonPropertyName("hardwareDep")]
    [XmlElement("hardwareDep")]
    public IReadOnlyList<string>? HardwareDependencies { get; init; }

    /// <summary>
    /// Is it the latest version of the Application?
    /// </summary>
    [JsonPropertyName("latest")]
    [XmlElement("latest")]
    public bool? IsLatest { get; init; }

    /// <summary>
    /// FSPPrice
    /// </summary>
    [JsonPropertyName("price")]
    [XmlElement("price")]
    public IPrice? Price { get; init; }

    /// <summary>
    /// Application Version release date
    /// </summary>
    [JsonPropertyName("release")]
    [XmlElement("release")]
    public DateTimeOffset? ReleaseDate { get; init; }

    /// <summary>
    /// Release notes for the app version
    /// </summary>
    [JsonPropertyName("releaseNotes")]
    [XmlElement("releaseNotes")]
    public string? ReleaseNotes { get; init; }

    /// <summary>
    /// Requirements to use the app/version
    /// </summary>
    [JsonPropertyName("requirements")]
    [XmlElement("requirements")]
    public string? Requirements { get; init; }

    /// <summary>
    /// Current state of the Application Status
    /// </summary>
    [JsonPropertyName("status")]
    [XmlElement("status")]
    public HesApplicationVersionStatus? VersionStatus { get; init; }

    /// <summary>
    /// Trial period for Application.  The client must keep it for time computation mainly; the FSP does not compute the information provided.
    /// The Client application is the one that manages the time and determines whether the Trial has expired.
    /// </summary>
    [JsonPropertyName("trial")]
    [XmlElement("trial")]
    public ITrial? Trial { get; init; }

    /// <summary>
    /// Version number for application per release. Used to keep track of what the version currently is.
    /// </summary>
    [JsonPropertyName("version")]
    [XmlElement("version")]
    public string VersionNumber { get; init; }

    /// <inheritdoc/>
    public bool Equals(HesApplicationVersionDefinition? other) => other is not null &&
        (ApplicationId, ApplicationName, ExeLink, IsLatest, Price, ReleaseDate, ReleaseNotes).Equals(
        (other.ApplicationId, other.ApplicationName, other.ExeLink, other.IsLatest, other.Price, other.ReleaseDate, other.ReleaseNotes)) &&
        
        (Requirements, VersionStatus, Trial, VersionNumber).Equals(
        (other.Requirements, other.VersionStatus, other.Trial, other.VersionNumber)) &&

        DeviceModels.AreSequenceEqual(other.DeviceModels) && 
        FirmwareDependencies.AreSequenceEqual(other.FirmwareDependencies) &&
        HardwareDependencies.AreSequenceEqual(other.HardwareDependencies);

    /// <inheritdoc/>
    public override int GetHashCode()
        => (ApplicationId, ApplicationName, ExeLink, IsLatest, Price, ReleaseDate, ReleaseNotes).GetHashCode() +
        (Requirements, VersionStatus, Trial, VersionNumber).GetHashCode() +
        DeviceModels.GetSequentalHashCode() +
        FirmwareDependencies.GetSequentalHashCode() +
        HardwareDependencies.GetSequentalHashCode();
}

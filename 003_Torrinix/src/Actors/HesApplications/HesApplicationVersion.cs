/*
 * Defines an immutable record for one application version, which can be built three ways: from
 * constructor arguments, from a JSON element, or from an XML element. In each case the base
 * VirtualActor fills the shared vertex fields first, and this type then fills its own. Writing
 * back out mirrors reading: ToJson and WriteXmlElementsAsync call the base first, then emit this
 * type's fields in a fixed order under the same short keys the readers use ("appId",
 * "firmwareDep", "status" and so on). Equality and GetHashCode combine the base result with two
 * tuples of scalar fields and element-wise checks of the three lists. ToString follows the record
 * convention through PrintMembers.
 */
using Torrinix.Actors.Devices.Selmelix;

using Torrinix.Graph.Vertices;
using Torrinix.Text.Json;
using System.Collections;
using System.Collections.Immutable;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.HesApplications;

/// <summary>
/// An element describing a version of a Hes Application
/// </summary>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "HesApplicationVersion")]
public sealed record HesApplicationVersion :
    VirtualActor,
    IHesApplicationVersion
{
    /// <summary>
    /// Constructor for <see cref="HesApplicationVersion"/>.
    /// </summary>
    /// <param name="applicationId">Value for <see cref="ApplicationId"/> property.</param>
    /// <param name="applicationName">Value for <see cref="ApplicationName"/> property.</param>
    /// <param name="id">Value for <see cref="Id"/> property.</param>
    /// <param name="name">Value for <see cref="Name"/> property.</param>
    /// <param name="ownerId">Value for <see cref="OwnerId"/> property.</param>
    /// <param name="versionNumber">Value for <see cref="VersionNumber"/> property.</param>
    /// <param name="description">Value for <see cref="Description"/> property.</param>
    /// <param name="deviceModels">Value for <see cref="DeviceModels"/> property.</param>
    /// <param name="exeLink">Value for <see cref="ExeLink"/> property.</param>
    /// <param name="firmwareDependencies">Value for <see cref="FirmwareDependencies"/> property.</param>
    /// <param name="hardwareDependencies">Value for <see cref="HardwareDependencies"/> property.</param>
    /// <param name="hashTags">Value for <see cref="HashTags"/> property.</param>
    /// <param name="isLatest">Value for <see cref="IsLatest"/> property.</param>
    /// <param name="isRemoved">Value for <see cref="IVertex.IsRemoved"/> property.</param>
    /// <param name="price">Value for <see cref="Price"/> property.</param>
    /// <param name="releaseDate">Value for <see cref="ReleaseDate"/> property.</param>
    /// <param name="releaseNotes">Value for <see cref="ReleaseNotes"/> property.</param>
    /// <param name="removedDate">Value for <see cref="IVertex.RemovedDate"/> property.</param>
    /// <param name="requirements">Value for <see cref="Requirements"/> property.</param>
    /// <param name="roleScopes">Value for <see cref="IOwnedVertex.RoleScopes"/> property.</param>
    /// <param name="trial">Value for <see cref="Trial"/> property.</param>
    /// <param name="versionStatus">Value for <see cref="VersionStatus"/> property.</param>
    public HesApplicationVersion(
        Guid applicationId,
        string applicationName,
        Guid id,
        string name,
        Guid ownerId,
        string versionNumber,
        string? description = null,
        IEnumerable<DeviceModel>? deviceModels = null,
        string? exeLink = null,
        IEnumerable<string>? firmwareDependencies = null,
        IEnumerable<string>? hardwareDependencies = null,
        IEnumerable<string>? hashTags = null,
        bool? isLatest = null,
        bool? isRemoved = null,
        IPrice? price = null,
        DateTimeOffset? releaseDate = null,
        string? releaseNotes = null,
        DateTimeOffset? removedDate = null,
        string? requirements = null,
        IRoleScopes? roleScopes = null,
        ITrial? trial = null,
        HesApplicationVersionStatus? versionStatus = null
    ) : base(
        id: id,
        name: name,
        ownerId: ownerId,
        description: description,
        hashTags: hashTags,
        isRemoved: isRemoved,
        removedDate: removedDate,
        roleScopes: roleScopes
    )
    {
        // The base constructor has already stored id, name, owner, description, hash tags, removal
        // state and role scopes, so only the fields specific to a version are assigned here.
        ApplicationId = applicationId;
        ApplicationName = applicationName;
        // ToImmutableArray enumerates the caller's sequence once and copies it. Later changes to a
        // caller's list therefore cannot reach this record. A null argument stays null rather than
        // becoming an empty list.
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
    /// Reads the same short keys that ToJson writes. appId, appName and version are read with Get
    /// helpers into non-nullable properties. Every other field uses a TryGet helper and lands in a
    /// nullable property.
    /// </summary>
    internal HesApplicationVersion(JsonElement json)
        : base(json)
    {
        // GetGuid is used here, not a TryGet variant, because ApplicationId is a non-nullable Guid
        // with no absent state.
        ApplicationId = json.GetGuid("appId");
        ApplicationName = json.GetString("appName");
        DeviceModels = json.TryGetDeviceModelArray("deviceModels");
        ExeLink = json.TryGetString("exeLink");
        FirmwareDependencies = json.TryGetStringArray("firmwareDep");
        HardwareDependencies = json.TryGetStringArray("hardwareDep");
        IsLatest = json.TryGetBoolean("latest");
        Price = json.TryGetPrice("price");
        ReleaseDate = json.TryGetDateTimeOffset("release");
        ReleaseNotes = json.TryGetString("releaseNotes");
        Requirements = json.TryGetString("requirements");
        Trial = json.TryGetTrial("trial");
        // VersionNumber is read with GetString like appName, matching its non-nullable string
        // type.
        VersionNumber = json.GetString("version");
        VersionStatus = json.TryGetHesApplicationVersionStatus("status");
    }
    /// <summary>
    /// Reads the XML counterpart of the JSON constructor. deviceModels, price, trial and status are
    /// looked up with an empty prefix, while every other field uses defaultPrefix. Keep that split
    /// if the prefix handling changes.
    /// </summary>
    internal HesApplicationVersion(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
        : base(xmlElement, defaultPrefix, nsmgr)
    {
        ApplicationId = xmlElement.GetGuidFromElement("appId", defaultPrefix, nsmgr);
        ApplicationName = xmlElement.GetStringFromElement("appName", defaultPrefix, nsmgr);
        // This lookup passes an empty prefix instead of defaultPrefix.
        DeviceModels = xmlElement.TryGetDeviceModelArrayFromElement("deviceModels", "", nsmgr);
        ExeLink = xmlElement.TryGetStringFromElement("exeLink", defaultPrefix, nsmgr);
        FirmwareDependencies = xmlElement.TryGetStringArrayFromElement("firmwareDep", defaultPrefix, nsmgr);
        HardwareDependencies = xmlElement.TryGetStringArrayFromElement("hardwareDep", defaultPrefix, nsmgr);
        IsLatest = xmlElement.TryGetBooleanFromElement("latest", defaultPrefix, nsmgr);
        // Price is a nested object, read with the empty prefix like trial.
        Price = xmlElement.TryGetPriceFromElement("price", "", nsmgr);
        ReleaseDate = xmlElement.TryGetDateTimeOffsetFromElement("release", defaultPrefix, nsmgr);
        ReleaseNotes = xmlElement.TryGetStringFromElement("releaseNotes", defaultPrefix, nsmgr);
        Requirements = xmlElement.TryGetStringFromElement("requirements", defaultPrefix, nsmgr);
        Trial = xmlElement.TryGetTrialFromElement("trial", "", nsmgr);
        VersionNumber = xmlElement.GetStringFromElement("version", defaultPrefix, nsmgr);
        // The status enum is read with the empty prefix, unlike the scalar string fields above it.
        VersionStatus = xmlElement.TryGetHesApplicationVersionStatusFromElement("status", "", nsmgr);
    }

    /// <inheritdoc/>
    [JsonPropertyName("pk")]
    [XmlElement("pk")]
    public override string Type => "Actors/HesApplications/HesApplicationVersion";

    /// <inheritdoc/>
    [JsonPropertyName("appId")]
    [XmlElement("appId")]
    public Guid ApplicationId { get; init; }

    /// <inheritdoc/>
    [JsonPropertyName("appName")]
    [XmlElement("appName")]
    public string ApplicationName { get; init; }

    /// <inheritdoc/>
    [JsonPropertyName("deviceModels")]
    [XmlElement("deviceModels")]
    public IReadOnlyList<DeviceModel>? DeviceModels { get; init; }

    /// <inheritdoc/>
    [JsonPropertyName("exeLink")]
    [XmlElement("exeLink")]
    public string? ExeLink { get; init; }

    /// <inheritdoc/>
    [JsonPropertyName("firmwareDep")]
    [XmlElement("firmwareDep")]
    public IReadOnlyList<string>? FirmwareDependencies { get; init; }

    /// <inheritdoc/>
    [JsonPropertyName("hardwareDep")]
    [XmlElement("hardwareDep")]
    public IReadOnlyList<string>? HardwareDependencies { get; init; }

    /// <inheritdoc/>
    [JsonPropertyName("latest")]
    [XmlElement("latest")]
    public bool? IsLatest { get; init; }

    /// <inheritdoc/>
    [JsonPropertyName("price")]
    [XmlElement("price")]
    public IPrice? Price { get; init; }

    /// <inheritdoc/>
    [JsonPropertyName("release")]
    [XmlElement("release")]
    public DateTimeOffset? ReleaseDate { get; init; }

    /// <inheritdoc/>
    [JsonPropertyName("releaseNotes")]
    [XmlElement("releaseNotes")]
    public string? ReleaseNotes { get; init; }

    /// <inheritdoc/>
    [JsonPropertyName("requirements")]
    [XmlElement("requirements")]
    public string? Requirements { get; init; }

    /// <inheritdoc/>
    [JsonPropertyName("status")]
    [XmlElement("status")]
    public HesApplicationVersionStatus? VersionStatus { get; init; }

    /// <inheritdoc/>
    [JsonPropertyName("trial")]
    [XmlElement("trial")]
    public ITrial? Trial { get; init; }

    /// <inheritdoc/>
    [JsonPropertyName("version")]
    [XmlElement("version")]
    public string VersionNumber { get; init; }

    /// <inheritdoc/>
    public override void ToJson(Utf8JsonWriter writer)
    {
        // The base fields are written before this type's own fields. Each key matches the one read
        // by the JSON constructor, so the output can be read back through that constructor.
        base.ToJson(writer);
        // appId, appName and version are written with the plain writer methods because their
        // properties are non-nullable. The nullable properties go through the Safe helpers
        // instead.
        writer.WriteGuid("appId", ApplicationId);
        writer.WriteString("appName", ApplicationName);
        // Device models are written as an array of enum names, using the string-enum helper rather
        // than numeric values.
        writer.SafeWriteStringEnumArray("deviceModels", DeviceModels);
        writer.SafeWriteString("exeLink", ExeLink);
        writer.SafeWriteStringArray("firmwareDep", FirmwareDependencies);
        writer.SafeWriteStringArray("hardwareDep", HardwareDependencies);
        writer.SafeWriteBoolean("latest", IsLatest);
        // Price and trial are nested objects, so they go through SafeWriteObject rather than a
        // scalar writer.
        writer.SafeWriteObject("price", Price);
        writer.SafeWriteDateTimeOffset("release", ReleaseDate);
        writer.SafeWriteString("releaseNotes", ReleaseNotes);
        writer.SafeWriteString("requirements", Requirements);
        // The status enum is written as its name, using the same key "status" that
        // TryGetHesApplicationVersionStatus reads.
        writer.SafeWriteStringEnum("status", VersionStatus);
        writer.SafeWriteObject("trial", Trial);
        writer.WriteString("version", VersionNumber);
    }

    /// <inheritdoc/>
    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // Opens an element named HesApplicationVersion in the urn:ieee:std:2030.5:ns namespace,
        // matching the XmlType attribute on this record.
        await writer.WriteStartElementAsync(null, "HesApplicationVersion", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        {
            // Attributes must be written right after the start element and before any child
            // content. Swapping these two calls would make XmlWriter reject the attributes.
            await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
            await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        }
        // Closes the element opened above, so this method emits exactly one complete element.
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <inheritdoc/>
    public override async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        // Base elements are written first, then this type's fields in the same order as ToJson.
        // The element names match those read by the XML constructor.
        await base.WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteGuidToElementAsync("appId", null, null, ApplicationId).ConfigureAwait(false);
        await writer.WriteStringToElementAsync("appName", null, null, ApplicationName).ConfigureAwait(false);
        // The explicit DeviceModel type argument makes this write enum names for each device model
        // in the list.
        await writer.SafeWriteStringEnumArrayToElementAsync<DeviceModel>("deviceModels", null, null, DeviceModels).ConfigureAwait(false);
        await writer.SafeWriteStringToElementAsync("exeLink", null, null, ExeLink).ConfigureAwait(false);
        await writer.SafeWriteStringArrayToElementAsync("firmwareDep", null, null, FirmwareDependencies).ConfigureAwait(false);
        await writer.SafeWriteStringArrayToElementAsync("hardwareDep", null, null, HardwareDependencies).ConfigureAwait(false);
        await writer.SafeWriteBooleanToElementAsync("latest", null, null, IsLatest).ConfigureAwait(false);
        await writer.SafeWriteObjectToElementAsync("price", null, null, Price).ConfigureAwait(false);
        await writer.SafeWriteDateTimeOffsetToElementAsync("release", null, null, ReleaseDate).ConfigureAwait(false);
        await writer.SafeWriteStringToElementAsync("releaseNotes", null, null, ReleaseNotes).ConfigureAwait(false);
        await writer.SafeWriteStringToElementAsync("requirements", null, null, Requirements).ConfigureAwait(false);
        await writer.SafeWriteStringEnumToElementAsync("status", null, null, VersionStatus).ConfigureAwait(false);
        await writer.SafeWriteObjectToElementAsync("trial", null, null, Trial).ConfigureAwait(false);
        // version is written last, with the non-Safe helper, because VersionNumber is
        // non-nullable.
        await writer.WriteStringToElementAsync("version", null, null, VersionNumber).ConfigureAwait(false);
    }

    /// <inheritdoc/>
    public bool Equals(HesApplicationVersion? other)
    {
        // A null argument fails the pattern match and returns false. Scalar fields are split into
        // a seven-item and a five-item tuple. StructuralEqualityComparer compares them item by
        // item, so Price and Trial fall to their own Equals. The three lists are compared
        // separately with AreSequenceEqual. GetHashCode combines the same groups: base hash times
        // 16777619, plus both tuple hashes, plus each list's sequence hash, with unchecked int
        // overflow wrapping. Any field added here must join the hash too, or equal records could
        // hash differently.
        if (other is HesApplicationVersion oth &&
            base.Equals(oth) &&
            ((IStructuralEquatable)(Type, ApplicationId, ApplicationName, ExeLink, IsLatest, Price, ReleaseDate))
            .Equals((oth.Type, oth.ApplicationId, oth.ApplicationName, oth.ExeLink, oth.IsLatest, oth.Price, oth.ReleaseDate), StructuralComparisons.StructuralEqualityComparer) &&
            ((IStructuralEquatable)(ReleaseNotes, Requirements, VersionStatus, Trial, VersionNumber))
            .Equals((oth.ReleaseNotes, oth.Requirements, oth.VersionStatus, oth.Trial, oth.VersionNumber), StructuralComparisons.StructuralEqualityComparer) &&
            DeviceModels.AreSequenceEqual(oth.DeviceModels) &&
            FirmwareDependencies.AreSequenceEqual(oth.FirmwareDependencies) &&
            HardwareDependencies.AreSequenceEqual(oth.HardwareDependencies))
            return true;
        else
            return false;
    }

    /// <inheritdoc/>
    public override int GetHashCode() =>
        base.GetHashCode() * 16777619 +
        ((IStructuralEquatable)(Type, ApplicationId, ApplicationName, ExeLink, IsLatest, Price, ReleaseDate)).GetHashCode(StructuralComparisons.StructuralEqualityComparer) +
        ((IStructuralEquatable)(ReleaseNotes, Requirements, VersionStatus, Trial, VersionNumber)).GetHashCode(StructuralComparisons.StructuralEqualityComparer) +
        DeviceModels.GetSequentalHashCode() +
        FirmwareDependencies.GetSequentalHashCode() +
        HardwareDependencies.GetSequentalHashCode();

    /// <inheritdoc/>
    public override string ToString()
    {
        // Produces the record-style text "HesApplicationVersion { members }", built the same way a
        // compiler-synthesized record ToString would be.
        var sb = new StringBuilder();
        sb.Append("HesApplicationVersion");
        sb.Append(" { ");
        // This override's PrintMembers always returns true, so the space before the closing brace
        // is always added.
        if (PrintMembers(sb))
            sb.Append(' ');
        sb.Append('}');
        return sb.ToString();
    }

    /// <inheritdoc/>
    protected override bool PrintMembers(StringBuilder builder)
    {
        // The base writes its members first, and a separator follows only when it reports that it
        // wrote something. This avoids a leading ", " when the base prints nothing.
        if (base.PrintMembers(builder))
            builder.Append(", ");
        builder.Append("ApplicationId = ");
        // The Guid is always printed, since it has no null state.
        builder.Append(ApplicationId.ToString());
        builder.Append(", ApplicationName = ");
        // StringBuilder.Append with a null string appends nothing, so a missing name leaves
        // "ApplicationName = " followed directly by the next separator.
        builder.Append(ApplicationName);
        builder.Append(", DeviceModels = ");
        // Append(object) uses the list's own ToString, not its elements. A null list appends
        // nothing.
        builder.Append(DeviceModels);
        builder.Append(", ExeLink = ");
        builder.Append(ExeLink);
        builder.Append(", FirmwareDependencies = ");
        builder.Append(FirmwareDependencies);
        builder.Append(", HardwareDependencies = ");
        builder.Append(HardwareDependencies);
        builder.Append(", IsLatest = ");
        // ToString on an empty nullable returns an empty string, so an unset IsLatest prints as
        // "IsLatest = " with no value.
        builder.Append(IsLatest.ToString());
        builder.Append(", Price = ");
        builder.Append(Price);
        builder.Append(", ReleaseDate = ");
        // An unset ReleaseDate prints nothing after the equals sign, in the same way as IsLatest.
        builder.Append(ReleaseDate.ToString());
        builder.Append(", ReleaseNotes = ");
        builder.Append(ReleaseNotes);
        builder.Append(", Requirements = ");
        builder.Append(Requirements);
        builder.Append(", VersionStatus = ");
        // VersionStatus prints its enum name when set and nothing when null.
        builder.Append(VersionStatus.ToString());
        builder.Append(", Trial = ");
        // Trial, like Price, is appended through its own ToString. A null value appends nothing.
        builder.Append(Trial);
        builder.Append(", VersionNumber = ");
        builder.Append(VersionNumber);
        // Returns true because this method always writes at least the ApplicationId member. That
        // tells callers, including ToString and any derived PrintMembers, that a separator is
        // needed.
        return true;
    }
}

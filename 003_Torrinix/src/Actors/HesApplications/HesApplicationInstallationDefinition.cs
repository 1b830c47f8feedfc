/*
 * An immutable record for one application installation on a device: application and version ids,
 * device id, install, activation and uninstall dates, status, price, control statuses and
 * configuration. It can be built from arguments, a JSON element or an XML element, and written
 * back to JSON or XML under the same keys. In every one of these paths the base
 * VirtualActorDefinition goes first and handles name, description, hash tags and the removal
 * fields. Equality and hashing are written by hand and must both cover every member. The private
 * copy constructor backs `with` expressions.
 */
using System.Collections;
using System.Collections.Immutable;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Actors.Configuration;
using Torrinix.Actors.Devices.Selmelix;
using Torrinix.Graph;
using Torrinix.Text.Json;

namespace Torrinix.Actors.HesApplications;

/// <summary>
/// The type name and namespace here are the same literals that ToXmlAsync passes to
/// WriteStartElementAsync, so a change to one must be made to the other as well.
/// </summary>
[XmlType("HesApplicationInstallationDefinition", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record HesApplicationInstallationDefinition:
    VirtualActorDefinition,
    IHesApplicationInstallationDefinition
{
    /// <summary>
    /// Application id, configuration, device id, install date, name, version and version id are
    /// required. Every other parameter defaults to null. Name, description, hash tags, removal flag
    /// and removal date go to the base record, and the rest are stored here.
    /// </summary>
    public HesApplicationInstallationDefinition(Guid applicationId, IApplicationConfiguration configuration,
        Guid deviceId,
        DateTimeOffset installDate, string name, string version, Guid versionId,
        DateTimeOffset? activationDate = default, IEnumerable<ISelmelixControlStatus>? activeControlStatus = default,
        string? applicationName = default, string? description = default, ApplicationExecutionStatus? executionStatus = default, IEnumerable<string>? hashTags = default,
        bool? isRemoved = default, IPrice? price = default,
        DateTimeOffset? removedDate = default, ApplicationStatus? status = default,
        SuspendedReason? suspendedReason = default, DateTimeOffset? uninstallDate = default):base( name,  description, hashTags, isRemoved, removedDate)
    {
        ActivationDate = activationDate;
        // The caller's sequence is copied into an ImmutableArray, so later changes to that
        // sequence do not reach this record. A null argument stays null.
        ActiveControlStatus = activeControlStatus?.ToImmutableArray();
        ApplicationId = applicationId;
        ApplicationName = applicationName;
        DeviceId = deviceId;
        ExecutionStatus = executionStatus;
        InstallDate = installDate;
        Price = price;
        Status = status;
        SuspendedReason = suspendedReason;
        UninstallDate = uninstallDate;
        Version = version;
        VersionId = versionId;
        Configuration = configuration;
    }


    /// <summary>
    /// Members that are not nullable are read with Get helpers and nullable ones with TryGet
    /// helpers. The keys match the ones ToJson writes, so a JSON round trip uses the same names.
    /// </summary>
    internal HesApplicationInstallationDefinition(JsonElement json):base(json)
    {
        ActivationDate = json.TryGetDateTimeOffset("activation");
        ActiveControlStatus = json.TryGetSelmelixControlStatusArray("activeControlStatus");
        ApplicationId = json.GetGuid("appId");
        ApplicationName = json.TryGetString("appName");
        // The null-forgiving operator only silences the nullable warning and does not test the
        // value returned.
        Configuration = json.GetApplicationConfiguration("configuration")!;
        DeviceId = json.GetGuid("deviceId");
        ExecutionStatus = json.TryGetApplicationExecutionStatus("executionStatus");
        InstallDate = json.GetDateTimeOffset("installDate");
        Price = json.TryGetPrice("price");
        Status = json.TryGetApplicationStatus("status");
        SuspendedReason = json.TryGetSuspendedReason("suspendedReason");
        UninstallDate = json.TryGetDateTimeOffset("uninstallDate");
        Version = json.GetString("version");
        VersionId = json.GetGuid("versionId");
    }

    /// <summary>
    /// Plain scalar elements are looked up with defaultPrefix. The structured and enum members
    /// (activeControlStatus, configuration, executionStatus, price, status, suspendedReason) are
    /// passed an empty prefix instead. Keep this split when adding a member of either kind.
    /// </summary>
    internal HesApplicationInstallationDefinition(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) :
        base (xmlElement, defaultPrefix, nsmgr)
    {
        ActivationDate = xmlElement.TryGetDateTimeOffsetFromElement("activation", defaultPrefix, nsmgr);
        ActiveControlStatus = xmlElement.TryGetSelmelixControlStatusArrayFromElement("activeControlStatus", "", nsmgr);
        ApplicationId = xmlElement.GetGuidFromElement("appId", defaultPrefix, nsmgr);
        ApplicationName = xmlElement.TryGetStringFromElement("appName", defaultPrefix, nsmgr);
        Configuration = xmlElement.GetApplicationConfigurationFromElement("configuration","", nsmgr)!;
        DeviceId = xmlElement.GetGuidFromElement("deviceId", defaultPrefix, nsmgr);
        ExecutionStatus = xmlElement.TryGetApplicationExecutionStatusFromElement("executionStatus", "", nsmgr);
        InstallDate = xmlElement.GetDateTimeOffsetFromElement("installDate", defaultPrefix, nsmgr);
        Price = xmlElement.TryGetPriceFromElement("price","", nsmgr);
        Status = xmlElement.TryGetApplicationStatusFromElement("status", "", nsmgr);
        SuspendedReason = xmlElement.TryGetSuspendedReasonFromElement("suspendedReason","", nsmgr);
        UninstallDate = xmlElement.TryGetDateTimeOffsetFromElement("uninstallDate", defaultPrefix, nsmgr);
        Version = xmlElement.GetStringFromElement("version", defaultPrefix, nsmgr);
        VersionId = xmlElement.GetGuidFromElement("versionId", defaultPrefix, nsmgr);
    }


    /// <summary>
    /// Base members are written first, then this record's. Members that are not nullable use the
    /// plain Write helpers and nullable ones use the Safe helpers. Configuration is written last
    /// here, though the constructors read it earlier.
    /// </summary>
    public override void ToJson(Utf8JsonWriter writer)
    {
        base.ToJson(writer);
        writer.SafeWriteDateTimeOffset("activation", ActivationDate);
        writer.SafeWriteObjectArray("activeControlStatus", ActiveControlStatus);
        writer.WriteGuid("appId", ApplicationId);
        writer.SafeWriteString("appName", ApplicationName);
        writer.WriteGuid("deviceId", DeviceId);
        writer.SafeWriteStringEnum("executionStatus", ExecutionStatus);
        writer.WriteDateTimeOffset("installDate", InstallDate);
        writer.SafeWriteObject("price", Price);
        writer.SafeWriteStringEnum("status", Status);
        writer.SafeWriteStringEnum("suspendedReason", SuspendedReason);
        writer.SafeWriteDateTimeOffset("uninstallDate", UninstallDate);
        writer.WriteString("version", Version);
        writer.WriteGuid("versionId", VersionId);
        writer.WriteObject("configuration", Configuration);
    }


    /// <summary>
    /// XmlWriter accepts attributes only before any child content, so WriteXmlAttributesAsync must
    /// run before WriteXmlElementsAsync inside the start element.
    /// </summary>
    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        await writer.WriteStartElementAsync(null, "HesApplicationInstallationDefinition",
            "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// Base elements come first, then this record's elements in the same order as ToJson. Null
    /// prefix and namespace are passed to each writer.
    /// </summary>
    public override async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        await base.WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.SafeWriteDateTimeOffsetToElementAsync("activation", null, null, ActivationDate).ConfigureAwait(false);
        await writer.SafeWriteObjectArrayToElementAsync("activeControlStatus", null, null,ActiveControlStatus).ConfigureAwait(false);
        await writer.WriteGuidToElementAsync("appId", null, null, ApplicationId).ConfigureAwait(false);
        await writer.SafeWriteStringToElementAsync("appName", null, null, ApplicationName).ConfigureAwait(false);
        await writer.WriteGuidToElementAsync("deviceId", null, null, DeviceId).ConfigureAwait(false);
        await writer.SafeWriteStringEnumToElementAsync("executionStatus", null, null, ExecutionStatus).ConfigureAwait(false);
        await writer.WriteDateTimeOffsetToElementAsync("installDate", null, null, InstallDate).ConfigureAwait(false);
        await writer.SafeWriteObjectToElementAsync("price", null, null, Price).ConfigureAwait(false);
        await writer.SafeWriteStringEnumToElementAsync("status", null, null, Status).ConfigureAwait(false);
        await writer.SafeWriteStringEnumToElementAsync("suspendedReason", null, null,SuspendedReason).ConfigureAwait(false);
        await writer.SafeWriteDateTimeOffsetToElementAsync("uninstallDate", null, null, UninstallDate).ConfigureAwait(false);
        await writer.WriteStringToElementAsync("version", null, null, Version).ConfigureAwait(false);
        await writer.WriteGuidToElementAsync("versionId", null, null, VersionId).ConfigureAwait(false);
        await writer.WriteObjectToElementAsync("configuration", null, null, Configuration).ConfigureAwait(false);
    }


    /// <summary>
    /// Each property's XML element name and JSON key are the same string that the constructors and
    /// writers use, so a rename has to be made in all four places.
    /// </summary>
    [XmlElement("activation"), JsonPropertyName("activation")]
    public DateTimeOffset? ActivationDate { get; init; }

    [XmlElement("activeControlStatus"), JsonPropertyName("activeControlStatus")]
    public IReadOnlyList<ISelmelixControlStatus>? ActiveControlStatus { get; init; }

    [XmlElement("appId"), JsonPropertyName("appId")]
    public Guid ApplicationId { get; init; }
    [XmlElement("appName"), JsonPropertyName("appName")]
    public string? ApplicationName { get; init; }

    [XmlElement("deviceId"), JsonPropertyName("deviceId")]
    public Guid DeviceId { get; init; }

    [XmlElement("executionStatus"), JsonPropertyName("executionStatus")]
    public ApplicationExecutionStatus? ExecutionStatus { get; init; }

    [XmlElement("installDate"), JsonPropertyName("installDate")]
    public DateTimeOffset InstallDate { get; init; }

    [XmlElement("price"), JsonPropertyName("price")]
    public IPrice? Price { get; init; }

    [XmlElement("status"), JsonPropertyName("status")]
    public ApplicationStatus? Status { get; init; }

    [XmlElement("suspendedReason"), JsonPropertyName("suspendedReason")]
    public SuspendedReason? SuspendedReason { get; init; }
    [XmlElement("uninstallDate"), JsonPropertyName("uninstallDate")]
    public DateTimeOffset? UninstallDate { get; init; }

    /// <summary>
    /// Version and Configuration are not nullable, and both are written with the plain writers, not
    /// the Safe ones.
    /// </summary>
    [XmlElement("version"), JsonPropertyName("version")]
    public string Version { get; init; }
    [XmlElement("versionId"), JsonPropertyName("versionId")]
    public Guid VersionId { get; init; }

    [XmlElement("configuration"), JsonPropertyName("configuration")]
    public IApplicationConfiguration Configuration { get; init; }

    /// <summary>
    /// A null other returns false. Base equality is checked first. Scalar and object members are
    /// then compared in two tuples through StructuralEqualityComparer, so any element that is
    /// itself structurally equatable is compared by content. The control status list is kept out of
    /// the tuples and compared element by element with AreSequenceEqual, only after everything else
    /// matches.
    /// </summary>
    public bool Equals(HesApplicationInstallationDefinition? other)
    {
        if (other is { } def && base.Equals(def) && ((IStructuralEquatable)(ActivationDate, ApplicationId, ApplicationName, DeviceId,
                ExecutionStatus,
                InstallDate, Price)).Equals((def.ActivationDate, def.ApplicationId, def.ApplicationName, def.DeviceId,
                def.ExecutionStatus, def.InstallDate, def.Price), StructuralComparisons.StructuralEqualityComparer) &&
            ((IStructuralEquatable)(Status, SuspendedReason, UninstallDate, Version, VersionId,
                Configuration)).Equals((def.Status, def.SuspendedReason, def.UninstallDate, def.Version, def.VersionId,
                def.Configuration), StructuralComparisons.StructuralEqualityComparer))
        {
            return ActiveControlStatus.AreSequenceEqual(def.ActiveControlStatus);
        }

        return false;
    }

    /// <summary>
    /// Must stay consistent with Equals, so every member compared there contributes here as well:
    /// the base hash, both tuple hashes and a sequence hash of the control status list. For
    /// example, a base hash of 2 gives 2 * 16777619 = 33555238 before the other three hashes are
    /// added.
    /// </summary>
    public override int GetHashCode()
    {
        return base.GetHashCode() * 16777619 + ((IStructuralEquatable)(ActivationDate, ApplicationId, ApplicationName, DeviceId,
                ExecutionStatus,
                InstallDate, Price)).GetHashCode(StructuralComparisons.StructuralEqualityComparer) +
            ((IStructuralEquatable)(Status, SuspendedReason, UninstallDate, Version, VersionId,
                Configuration)).GetHashCode(StructuralComparisons.StructuralEqualityComparer) + ActiveControlStatus.GetSequentalHashCode();
    }

    /// <summary>
    /// Follows the record text format: type name, " { ", the members, then a space only when
    /// PrintMembers reports output, then "}". PrintMembers here always returns true, so the space
    /// before "}" is always present.
    /// </summary>
    public override string ToString()
    {
        var sb = new StringBuilder();
        sb.Append("HesApplicationInstallationDefinition");
        sb.Append(" { ");
        if (PrintMembers(sb))
        {
            sb.Append(' ');
        }

        sb.Append('}');
        return sb.ToString();
    }

    /// <summary>
    /// A comma is added after the base members only when the base printed any. A null nullable
    /// member is appended as nothing, so a missing activation date prints as "ActivationDate = ,"
    /// followed by the next member.
    /// </summary>
    protected override bool PrintMembers(StringBuilder builder)
    {
        if (base.PrintMembers(builder))
        {
            builder.Append(", ");
        }

        builder.Append("ActivationDate = ");
        builder.Append(ActivationDate);
        builder.Append(", ActiveControlStatus = ");
        builder.Append(ActiveControlStatus);
        builder.Append(", ApplicationId = ");
        builder.Append(ApplicationId);
        builder.Append(", ApplicationName = ");
        builder.Append(ApplicationName);
        builder.Append(", DeviceId = ");
        builder.Append(DeviceId);
        builder.Append(", ExecutionStatus = ");
        builder.Append(ExecutionStatus);
        builder.Append(", InstallDate = ");
        builder.Append(InstallDate);
        builder.Append(", Price = ");
        builder.Append(Price);
        builder.Append(", Status = ");
        builder.Append(Status);
        builder.Append(", SuspendedReason = ");
        builder.Append(SuspendedReason);
        builder.Append(", UninstallDate = ");
        builder.Append(UninstallDate);
        builder.Append(", Version = ");
        builder.Append(Version);
        builder.Append(", VersionId = ");
        builder.Append(VersionId);
        builder.Append(", Configuration = ");
        builder.Append(Configuration);
        return true;
    }


    /// <summary>
    /// Copies every member from the original after the base copy. Reference-typed members such as
    /// ActiveControlStatus, Price and Configuration end up shared between the copy and the
    /// original, not cloned.
    /// </summary>
    private HesApplicationInstallationDefinition(HesApplicationInstallationDefinition original):base(original)
    {
        ActivationDate = original.ActivationDate;
        ActiveControlStatus = original.ActiveControlStatus;
        ApplicationId = original.ApplicationId;
        ApplicationName = original.ApplicationName;
        DeviceId = original.DeviceId;
        ExecutionStatus= original.ExecutionStatus;
        InstallDate = original.InstallDate;
        Price = original.Price;
        Status = original.Status;
        SuspendedReason = original.SuspendedReason;
        UninstallDate = original.UninstallDate;
        Version = original.Version;
        VersionId = original.VersionId;
        Configuration = original.Configuration;
    }
}

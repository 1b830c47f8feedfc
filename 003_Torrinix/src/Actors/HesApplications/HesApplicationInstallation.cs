/*
 * An immutable record of one application installed on a device: ids, dates, status values, price,
 * configuration and a list of active control statuses, on top of the members it inherits from
 * VirtualActor. Instances come from the public constructor, from a JsonElement or from an
 * XmlElement; in each case the base constructor fills the inherited members before this type reads
 * its own. ToJson and WriteXmlElementsAsync write the base members first and then these, using the
 * same names the readers look up, and ToXmlAsync wraps the elements in a
 * HesApplicationInstallation element. Equality, hashing and printing join the base result with all
 * fourteen of its own values, and the private copy constructor serves `with` expressions.
 */
using Torrinix.Actors.Configuration;
using Torrinix.Actors.Devices.Selmelix;
using Torrinix.Graph;
using Torrinix.Graph.Vertices;
using Torrinix.Text.Json;
using System.Collections;
using System.Collections.Immutable;
using System.Diagnostics.CodeAnalysis;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.HesApplications;

/// <summary>
/// Represents an application installed on a hardware or software platform.
/// </summary>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "HesApplicationInstallation")]
public sealed record HesApplicationInstallation
    : VirtualActor, IHesApplicationInstallation
{
    /// <summary>
    /// Each backing field belongs to exactly one init property below, which is its only public
    /// reader and writer; the copy constructor copies these fields directly.
    /// </summary>
    private readonly DateTimeOffset? hpf;
    /// <summary>
    /// Holds an ImmutableArray when set by the public constructor, or whatever the JSON or XML
    /// helper returns; it stays null when no control status input was given.
    /// </summary>
    private readonly IReadOnlyList<ISelmelixControlStatus> hpg;
    private readonly Guid hph;
    private readonly String hpi;
    private readonly Guid hpj;
    private readonly ApplicationExecutionStatus? hpk;
    private readonly DateTimeOffset hpl;
    private readonly IPrice hpm;
    private readonly ApplicationStatus? hpn;
    private readonly SuspendedReason? hpo;
    private readonly DateTimeOffset? hpp;
    private readonly String hpq;
    private readonly Guid hpr;
    private readonly IApplicationConfiguration hps;

    /// <summary>
    /// Records use this value to tell types apart in their generated equality, and here it reports
    /// this sealed type.
    /// </summary>
    protected override Type EqualityContract => typeof(HesApplicationInstallation);

    /// <summary>
    /// Initializes a new instance of the <see cref="HesApplicationInstallation"/> class.
    /// </summary>
    /// <param name="applicationId">The ID of the backing application.</param>
    /// <param name="configuration">User configuration data, if supported by the underlying application.</param>
    /// <param name="deviceId">The target device ID.</param>
    /// <param name="id">The instance ID.</param>
    /// <param name="installDate">The installation date.</param>
    /// <param name="name">the name.</param>
    /// <param name="ownerId">The ID of the owning user.</param>
    /// <param name="version">The current version.</param>
    /// <param name="versionId">The current version identifier.</param>
    /// <param name="activationDate">The activation date.</param>
    /// <param name="activeControlStatus">the active control status.</param>
    /// <param name="applicationName">the application name.</param>
    /// <param name="description">The description.</param>
    /// <param name="executionStatus">The execution status.</param>
    /// <param name="hashTags">The associated hash tags.</param>
    /// <param name="isRemoved">A value indicating whether the virtual actor has been removed.</param>
    /// <param name="price">The effective price of the lowest price option.</param>
    /// <param name="removedDate">The virtual actor removal date.</param>
    /// <param name="roleScopes">The role or user scopes.</param>
    /// <param name="suspendedReason">The suspended reason.</param>
    /// <param name="status">the status.</param>
    /// <param name="uninstallDate">The uninstallation date.</param>
    public HesApplicationInstallation(
        Guid applicationId,
        IApplicationConfiguration configuration,
        Guid deviceId,
        Guid id,
        DateTimeOffset installDate,
        [MaybeNull] String name,
        Guid ownerId,
        [MaybeNull] String version,
        Guid versionId,
        DateTimeOffset? activationDate = null,
        IEnumerable<ISelmelixControlStatus> activeControlStatus = null,
        [MaybeNull] String applicationName = null,
        [MaybeNull] String description = null,
        ApplicationExecutionStatus? executionStatus = null,
        IEnumerable<String> hashTags = null,
        Boolean? isRemoved = null,
        IPrice price = null,
        DateTimeOffset? removedDate = null,
        IRoleScopes roleScopes = null,
        ApplicationStatus? status = null,
        SuspendedReason? suspendedReason = null,
        DateTimeOffset? uninstallDate = null)
        : base(
            id: id,
            name: name,
            ownerId: ownerId,
            description: description,
            hashTags: hashTags,
            isRemoved: isRemoved,
            removedDate: removedDate,
            roleScopes: roleScopes)
    {
        // The base constructor has already stored id, name, owner, description, hash tags, removal
        // state and role scopes, so only this type's own members are set here.
        this.ActivationDate = activationDate;
        // ToImmutableArray takes a snapshot of the caller's sequence, so later changes to that
        // sequence do not show up here; the null-conditional keeps a null argument as a null list.
        this.ActiveControlStatus = activeControlStatus?.ToImmutableArray();
        this.ApplicationId = applicationId;
        this.ApplicationName = applicationName;
        this.DeviceId = deviceId;
        this.ExecutionStatus = executionStatus;
        this.InstallDate = installDate;
        this.Price = price;
        this.Status = status;
        this.SuspendedReason = suspendedReason;
        this.UninstallDate = uninstallDate;
        this.Version = version;
        this.VersionId = versionId;
        this.Configuration = configuration;
    }

    /// <summary>
    /// Reads a JSON object whose member names differ from the property names in places, such as
    /// activation and appId. The Get helpers are used for the members the public constructor
    /// requires (appId, configuration, deviceId, installDate, version, versionId), and the TryGet
    /// helpers for the members it leaves optional.
    /// </summary>
    internal HesApplicationInstallation(JsonElement json)
        : base(json)
    {
        this.ActivationDate = json.TryGetDateTimeOffset("activation");
        this.ActiveControlStatus = json.TryGetSelmelixControlStatusArray("activeControlStatus");
        this.ApplicationId = json.GetGuid("appId");
        this.ApplicationName = json.TryGetString("appName");
        this.Configuration = json.GetApplicationConfiguration("configuration");
        this.DeviceId = json.GetGuid("deviceId");
        this.ExecutionStatus = json.TryGetApplicationExecutionStatus("executionStatus");
        this.InstallDate = json.GetDateTimeOffset("installDate");
        this.Price = json.TryGetPrice("price");
        this.Status = json.TryGetApplicationStatus("status");
        this.SuspendedReason = json.TryGetSuspendedReason("suspendedReason");
        this.UninstallDate = json.TryGetDateTimeOffset("uninstallDate");
        this.Version = json.GetString("version");
        this.VersionId = json.GetGuid("versionId");
    }

    /// <summary>
    /// Reads the same members as the JSON constructor from child elements, with the same split
    /// between Get and TryGet helpers.
    /// </summary>
    internal HesApplicationInstallation(
        XmlElement xmlElement,
        String defaultPrefix,
        XmlNamespaceManager nsmgr)
        : base(xmlElement, defaultPrefix, nsmgr)
    {
        // String, Guid and date elements are looked up with defaultPrefix, while the control
        // status array, configuration, price and the three enum values pass an empty prefix; a new
        // member must follow the pattern of its kind so that the lookup matches how it was
        // written.
        this.ActivationDate = xmlElement.TryGetDateTimeOffsetFromElement("activation", defaultPrefix, nsmgr);
        this.ActiveControlStatus = xmlElement.TryGetSelmelixControlStatusArrayFromElement("activeControlStatus", "", nsmgr);
        this.ApplicationId = xmlElement.GetGuidFromElement("appId", defaultPrefix, nsmgr);
        this.ApplicationName = xmlElement.TryGetStringFromElement("appName", defaultPrefix, nsmgr);
        this.Configuration = xmlElement.GetApplicationConfigurationFromElement("configuration", "", nsmgr);
        this.DeviceId = xmlElement.GetGuidFromElement("deviceId", defaultPrefix, nsmgr);
        this.ExecutionStatus = xmlElement.TryGetApplicationExecutionStatusFromElement("executionStatus", "", nsmgr);
        this.InstallDate = xmlElement.GetDateTimeOffsetFromElement("installDate", defaultPrefix, nsmgr);
        this.Price = xmlElement.TryGetPriceFromElement("price", "", nsmgr);
        this.Status = xmlElement.TryGetApplicationStatusFromElement("status", "", nsmgr);
        this.SuspendedReason = xmlElement.TryGetSuspendedReasonFromElement("suspendedReason", "", nsmgr);
        this.UninstallDate = xmlElement.TryGetDateTimeOffsetFromElement("uninstallDate", defaultPrefix, nsmgr);
        this.Version = xmlElement.GetStringFromElement("version", defaultPrefix, nsmgr);
        this.VersionId = xmlElement.GetGuidFromElement("versionId", defaultPrefix, nsmgr);
    }

    /// <inheritdoc />
    public override void ToJson(Utf8JsonWriter writer)
    {
        // Base members go out first, so the object holds the inherited properties followed by
        // these. The Safe variants are used for members that may be null and the plain writers for
        // the values the constructors require.
        base.ToJson(writer);
        writer.SafeWriteDateTimeOffset("activation", this.ActivationDate);
        writer.SafeWriteObjectArray("activeControlStatus", this.ActiveControlStatus);
        writer.WriteGuid("appId", this.ApplicationId);
        writer.SafeWriteString("appName", this.ApplicationName);
        writer.WriteGuid("deviceId", this.DeviceId);
        writer.SafeWriteStringEnum("executionStatus", this.ExecutionStatus);
        writer.WriteDateTimeOffset("installDate", this.InstallDate);
        writer.SafeWriteObject("price", this.Price);
        writer.SafeWriteStringEnum("status", this.Status);
        writer.SafeWriteStringEnum("suspendedReason", this.SuspendedReason);
        writer.SafeWriteDateTimeOffset("uninstallDate", this.UninstallDate);
        writer.WriteString("version", this.Version);
        writer.WriteGuid("versionId", this.VersionId);
        // Configuration is written last, after versionId, which is the same place it takes in
        // WriteXmlElementsAsync.
        writer.WriteObject("configuration", this.Configuration);
    }

    /// <inheritdoc />
    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // With a null prefix, XmlWriter resolves the namespace itself and declares it if it is not
        // already in scope.
        await writer.WriteStartElementAsync(
            prefix: null,
            localName: "HesApplicationInstallation",
            ns: "urn:ieee:std:2030.5:ns")
            .ConfigureAwait(false);
        // Attributes have to be written before any child element, because XmlWriter cannot add
        // attributes to an element once its content has begun.
        await this.WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await this.WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <inheritdoc />
    public override async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        // Base elements come first, then this type's elements in the same order that ToJson uses;
        // every call passes null for both the prefix and the namespace argument.
        await base.WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.SafeWriteDateTimeOffsetToElementAsync(
            "activation",
            null,
            null,
            this.ActivationDate)
            .ConfigureAwait(false);
        // The explicit type argument makes each element of the list be written as
        // ISelmelixControlStatus.
        await writer.SafeWriteObjectArrayToElementAsync<ISelmelixControlStatus>(
            "activeControlStatus",
            null,
            null,
            this.ActiveControlStatus)
            .ConfigureAwait(false);
        await writer.WriteGuidToElementAsync(
            "appId",
            null,
            null,
            this.ApplicationId)
            .ConfigureAwait(false);
        await writer.SafeWriteStringToElementAsync(
            "appName",
            null,
            null,
            this.ApplicationName)
            .ConfigureAwait(false);
        await writer.WriteGuidToElementAsync(
            "deviceId",
            null,
            null,
            this.DeviceId)
            .ConfigureAwait(false);
        await writer.SafeWriteStringEnumToElementAsync(
            "executionStatus",
            null,
            null,
            this.ExecutionStatus)
            .ConfigureAwait(false);
        await writer.WriteDateTimeOffsetToElementAsync(
            "installDate",
            null,
            null,
            this.InstallDate)
            .ConfigureAwait(false);
        await writer.SafeWriteObjectToElementAsync<IPrice>(
            "price",
            null,
            null,
            this.Price)
            .ConfigureAwait(false);
        await writer.SafeWriteStringEnumToElementAsync(
            "status",
            null,
            null,
            this.Status)
            .ConfigureAwait(false);
        await writer.SafeWriteStringEnumToElementAsync(
            "suspendedReason",
            null,
            null,
            this.SuspendedReason)
            .ConfigureAwait(false);
        await writer.SafeWriteDateTimeOffsetToElementAsync(
            "uninstallDate",
            null,
            null,
            this.UninstallDate)
            .ConfigureAwait(false);
        await writer.WriteStringToElementAsync(
            "version",
            null,
            null,
            this.Version)
            .ConfigureAwait(false);
        await writer.WriteGuidToElementAsync(
            "versionId",
            null,
            null,
            this.VersionId)
            .ConfigureAwait(false);
        // The configuration element closes the sequence, matching its last position in the JSON
        // output.
        await writer.WriteObjectToElementAsync<IApplicationConfiguration>(
            "configuration",
            null,
            null,
            this.Configuration)
            .ConfigureAwait(false);
    }

    /// <summary>Gets the fully qualified name of the model.</summary>
    [JsonPropertyName("pk")]
    [XmlElement("pk")]
    public override String Type => "Actors/HesApplications/HesApplicationInstallation";

    /// <summary>
    /// gets the activation date.
    /// </summary>
    [JsonPropertyName("activation")]
    [XmlElement("activation")]
    public DateTimeOffset? ActivationDate
    {
        // Like every property here, this one has only init, so the value is fixed once
        // construction or a `with` expression ends.
        get => this.hpf;
        init => this.hpf = value;
    }

    /// <summary>
    /// gets the active control status.
    /// </summary>
    [JsonPropertyName("activeControlStatus")]
    [XmlElement("activeControlStatus")]
    public IReadOnlyList<ISelmelixControlStatus> ActiveControlStatus
    {
        // May be null; Equals and GetHashCode hand it to the sequence helpers rather than
        // comparing the reference.
        get => this.hpg;
        init => this.hpg = value;
    }

    /// <summary>
    /// gets the application identifier.
    /// </summary>
    [JsonPropertyName("appId")]
    [XmlElement("appId")]
    public Guid ApplicationId
    {
        get => this.hph;
        init => this.hph = value;
    }

    /// <summary>
    /// gets the application name.
    /// </summary>
    [JsonPropertyName("appName")]
    [XmlElement("appName")]
    public String ApplicationName
    {
        get => this.hpi;
        init => this.hpi = value;
    }

    /// <summary>
    /// gets the target device identifier.
    /// </summary>
    [JsonPropertyName("deviceId")]
    [XmlElement("deviceId")]
    public Guid DeviceId
    {
        get => this.hpj;
        init => this.hpj = value;
    }

    /// <summary>
    /// gets the execution status.
    /// </summary>
    [JsonPropertyName("executionStatus")]
    [XmlElement("executionStatus")]
    public ApplicationExecutionStatus? ExecutionStatus
    {
        get => this.hpk;
        init => this.hpk = value;
    }

    /// <summary>
    /// gets the installation date.
    /// </summary>
    [JsonPropertyName("installDate")]
    [XmlElement("installDate")]
    public DateTimeOffset InstallDate
    {
        get => this.hpl;
        init => this.hpl = value;
    }

    /// <summary>
    /// gets the effective price of the lowest price option.
    /// </summary>
    [JsonPropertyName("price")]
    [XmlElement("price")]
    public IPrice Price
    {
        get => this.hpm;
        init => this.hpm = value;
    }

    /// <summary>
    /// gets the status.
    /// </summary>
    [JsonPropertyName("status")]
    [XmlElement("status")]
    public ApplicationStatus? Status
    {
        get => this.hpn;
        init => this.hpn = value;
    }

    /// <summary>
    /// gets the suspension reason.
    /// </summary>
    [JsonPropertyName("suspendedReason")]
    [XmlElement("suspendedReason")]
    public SuspendedReason? SuspendedReason
    {
        get => this.hpo;
        init => this.hpo = value;
    }

    /// <summary>
    /// gets the uninstallation date.
    /// </summary>
    [JsonPropertyName("uninstallDate")]
    [XmlElement("uninstallDate")]
    public DateTimeOffset? UninstallDate
    {
        get => this.hpp;
        init => this.hpp = value;
    }

    /// <summary>
    /// gets the version.
    /// </summary>
    [JsonPropertyName("version")]
    [XmlElement("version")]
    public String Version
    {
        get => this.hpq;
        init => this.hpq = value;
    }

    /// <summary>
    /// gets the version identifier.
    /// </summary>
    [JsonPropertyName("versionId")]
    [XmlElement("versionId")]
    public Guid VersionId
    {
        get => this.hpr;
        init => this.hpr = value;
    }

    /// <summary>
    /// gets the configuration.
    /// </summary>
    [JsonPropertyName("configuration")]
    [XmlElement("configuration")]
    public IApplicationConfiguration Configuration
    {
        get => this.hps;
        init => this.hps = value;
    }

    /// <inheritdoc />
    public Boolean Equals(HesApplicationInstallation other)
    {
        // Two records are equal only if the base members match, then thirteen own values match
        // through two tuples, and finally the control status lists match as sequences. Each group
        // holds seven items, which is the most a ValueTuple holds without nesting a rest tuple.
        // Casting to IStructuralEquatable and passing StructuralEqualityComparer makes items that
        // are themselves structural be compared by content. Type is constant for this class, so it
        // never makes two instances of this type differ.
        return other is not null &&
            base.Equals((VirtualActor)other) &&
            ((IStructuralEquatable)(
                this.Type,
                this.ActivationDate,
                this.ApplicationId,
                this.ApplicationName,
                this.DeviceId,
                this.ExecutionStatus,
                this.InstallDate))
            .Equals((other.Type,
                other.ActivationDate,
                other.ApplicationId,
                other.ApplicationName,
                other.DeviceId,
                other.ExecutionStatus,
                other.InstallDate),
                StructuralComparisons.StructuralEqualityComparer) &&
            ((IStructuralEquatable)(
                this.Price,
                this.Status,
                this.SuspendedReason,
                this.UninstallDate,
                this.Version,
                this.VersionId,
                this.Configuration))
            .Equals((other.Price,
                other.Status,
                other.SuspendedReason,
                other.UninstallDate,
                other.Version,
                other.VersionId,
                other.Configuration),
                StructuralComparisons.StructuralEqualityComparer) &&
            this.ActiveControlStatus
            .AreSequenceEqual(
                other.ActiveControlStatus);
    }

    /// <inheritdoc />
    public override Int32 GetHashCode()
    {
        // The hash uses the same members as Equals, so equal records give equal hashes. The
        // multiplication and sums can exceed Int32 and are wrapped: a base hash of 200 times
        // 16777619 is 3,355,523,800, which wraps to −939,443,496 before the tuple and sequence
        // hashes are added. Without unchecked, a build with overflow checking would throw here.
        unchecked
        {
            return base.GetHashCode() * (Int32)16777619 +
                ((IStructuralEquatable)(
                    this.Type,
                    this.ActivationDate,
                    this.ApplicationId,
                    this.ApplicationName,
                    this.DeviceId,
                    this.ExecutionStatus,
                    this.InstallDate))
                .GetHashCode(StructuralComparisons.StructuralEqualityComparer) +
                ((IStructuralEquatable)(
                    this.Price,
                    this.Status,
                    this.SuspendedReason,
                    this.UninstallDate,
                    this.Version,
                    this.VersionId,
                    this.Configuration))
                .GetHashCode(StructuralComparisons.StructuralEqualityComparer) +
                this.ActiveControlStatus
                .GetSequentalHashCode();
        }
    }

    /// <inheritdoc />
    public override String ToString()
    {
        // Gives the record form "HesApplicationInstallation { members }". The space before the
        // closing brace is added only when PrintMembers reports that it wrote something, which
        // this override always does.
        StringBuilder builder = new StringBuilder();
        builder.Append(nameof(HesApplicationInstallation));
        builder.Append(" { ");
        if (this.PrintMembers(builder))
            builder.Append(' ');
        builder.Append('}');
        return builder.ToString();
    }

    /// <inheritdoc />
    protected override Boolean PrintMembers(StringBuilder builder)
    {
        // The base returns true when it has written at least one member, and only then is a
        // separator needed before ActivationDate.
        if (base.PrintMembers(builder))
            builder.Append(", ");
        builder.Append(nameof(ActivationDate));
        builder.Append(" = ");
        // Interpolating a null nullable value produces an empty string, so a missing date prints
        // as "ActivationDate = ".
        builder.Append($@"{ActivationDate}");
        builder.Append(", ");
        builder.Append(nameof(ActiveControlStatus));
        builder.Append(" = ");
        // The list goes through Append(object), so its own ToString decides the text, and a null
        // list appends nothing.
        builder.Append(ActiveControlStatus);
        builder.Append(", ");
        builder.Append(nameof(ApplicationId));
        builder.Append(" = ");
        builder.Append($@"{ApplicationId}");
        builder.Append(", ");
        builder.Append(nameof(ApplicationName));
        builder.Append(" = ");
        builder.Append($@"{ApplicationName}");
        builder.Append(", ");
        builder.Append(nameof(DeviceId));
        builder.Append(" = ");
        builder.Append($@"{DeviceId}");
        builder.Append(", ");
        builder.Append(nameof(ExecutionStatus));
        builder.Append(" = ");
        builder.Append($@"{ExecutionStatus}");
        builder.Append(", ");
        builder.Append(nameof(InstallDate));
        builder.Append(" = ");
        builder.Append($@"{InstallDate}");
        builder.Append(", ");
        builder.Append(nameof(Price));
        builder.Append(" = ");
        // Price and Configuration are appended as objects too, so their ToString overrides set
        // what is printed.
        builder.Append(Price);
        builder.Append(", ");
        builder.Append(nameof(Status));
        builder.Append(" = ");
        builder.Append($@"{Status}");
        builder.Append(", ");
        builder.Append(nameof(SuspendedReason));
        builder.Append(" = ");
        builder.Append($@"{SuspendedReason}");
        builder.Append(", ");
        builder.Append(nameof(UninstallDate));
        builder.Append(" = ");
        builder.Append($@"{UninstallDate}");
        builder.Append(", ");
        builder.Append(nameof(Version));
        builder.Append(" = ");
        builder.Append($@"{Version}");
        builder.Append(", ");
        builder.Append(nameof(VersionId));
        builder.Append(" = ");
        builder.Append($@"{VersionId}");
        builder.Append(", ");
        builder.Append(nameof(Configuration));
        builder.Append(" = ");
        builder.Append(Configuration);
        // Always true, because this type writes its own members whether or not the base wrote any.
        return true;
    }

    /// <summary>
    /// Used by `with` expressions: the base copy constructor copies the inherited members, then
    /// every field here is copied by assignment. Reference members such as the control status list,
    /// price and configuration are shared with the original, not cloned, so the new instance's init
    /// setters take over only for the members named in the `with` expression.
    /// </summary>
    private HesApplicationInstallation(HesApplicationInstallation original)
        : base(original)
    {
        this.hpf = original.hpf;
        this.hpg = original.hpg;
        this.hph = original.hph;
        this.hpi = original.hpi;
        this.hpj = original.hpj;
        this.hpk = original.hpk;
        this.hpl = original.hpl;
        this.hpm = original.hpm;
        this.hpn = original.hpn;
        this.hpo = original.hpo;
        this.hpp = original.hpp;
        this.hpq = original.hpq;
        this.hpr = original.hpr;
        this.hps = original.hps;
    }
}

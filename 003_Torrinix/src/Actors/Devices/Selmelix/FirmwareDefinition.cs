/*
 * Defines an immutable firmware-state record. It can be built from constructor arguments, from a
 * JSON element or from an XML element, and written back out as JSON or as an XML element in the
 * urn:ieee:std:2030.5:ns namespace. All eleven values are nullable init properties, so each
 * construction path fills them independently and any of them may stay null. Equality and hashing
 * are hand-written so that the firmware version list is compared by content through a sequence
 * comparison. A companion static class adds JsonElement extension methods that route single
 * objects and arrays through the JSON constructor.
 */
namespace Torrinix.Actors.Devices.Selmelix;

using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;
using Torrinix.Graph;
using Torrinix.Text.Json;

/// <summary>
/// The namespace and type name here must match the ones ToXmlAsync writes, because that method
/// emits the start element by hand with literal strings.
/// </summary>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "FirmwareDefinition")]
public sealed record FirmwareDefinition : IFirmwareDefinition, IGraphSerializable, IXmlSerialize, IJsonSerialize
{
    /// <summary>
    /// Every argument defaults to null, so callers pass only the values they know. Each argument is
    /// assigned to its property unchanged, except the version list.
    /// </summary>
    public FirmwareDefinition(
        string? currentVersion = default,
        long? firmwareUpdateDate = default,
        IEnumerable<IFirmwareVersion>? firmwareVersions = default,
        bool? isSynced = default,
        long? targetRequestId = default,
        string? targetVersion = default,
        long? targetVersionInstallationDate = default,
        decimal? targetVersionInstallationProgress = default,
        long? targetVersionRequestDate = default,
        FirmwareStatus? targetVersionStatus = default,
        long? targetVersionStatusUpdateDate = default
    )
    {
        CurrentVersion = currentVersion;
        FirmwareUpdateDate = firmwareUpdateDate;
        // The version list is copied into an immutable array, so later changes to the caller's
        // sequence do not reach this record. A null sequence stays null instead of becoming an
        // empty list.
        FirmwareVersions = firmwareVersions?.ToImmutableArray();
        IsSynced = isSynced;
        TargetRequestId = targetRequestId;
        TargetVersion = targetVersion;
        TargetVersionInstallationDate = targetVersionInstallationDate;
        TargetVersionInstallationProgress = targetVersionInstallationProgress;
        TargetVersionRequestDate = targetVersionRequestDate;
        TargetVersionStatus = targetVersionStatus;
        TargetVersionStatusUpdateDate = targetVersionStatusUpdateDate;
    }

    /// <summary>
    /// Reads each property by its camelCase JSON name through the Try accessors, whose nullable
    /// results map straight onto the nullable properties. The names here must stay in step with
    /// those used in ToJson so that a write followed by a read keeps every value.
    /// </summary>
    internal FirmwareDefinition(JsonElement json)
    {
        CurrentVersion = json.TryGetString("currentVersion");
        FirmwareUpdateDate = json.TryGetInt64("firmwareUpdateDate");
        FirmwareVersions = json.TryGetFirmwareVersionArray("firmwareVersions");
        IsSynced = json.TryGetBoolean("isSynced");
        TargetRequestId = json.TryGetInt64("targetRequestId");
        TargetVersion = json.TryGetString("targetVersion");
        TargetVersionInstallationDate = json.TryGetInt64("targetVersionInstallationDate");
        TargetVersionInstallationProgress = json.TryGetDecimal("targetVersionInstallationProgress");
        TargetVersionRequestDate = json.TryGetInt64("targetVersionRequestDate");
        TargetVersionStatus = json.TryGetFirmwareStatus("targetVersionStatus");
        TargetVersionStatusUpdateDate = json.TryGetInt64("targetVersionStatusUpdateDate");
    }

    /// <summary>
    /// Mirrors the JSON constructor field for field. Each child element is looked up by name
    /// through the Try helpers, with a prefix and the namespace manager passed in to resolve it.
    /// </summary>
    internal FirmwareDefinition(
        XmlElement xmlElement,
        string defaultPrefix,
        XmlNamespaceManager nsmgr
    )
    {
        CurrentVersion = xmlElement.TryGetStringFromElement("currentVersion", defaultPrefix, nsmgr);
        FirmwareUpdateDate = xmlElement.TryGetInt64FromElement("firmwareUpdateDate", defaultPrefix, nsmgr);
        FirmwareVersions = xmlElement.TryGetFirmwareVersionArrayFromElement("firmwareVersions", "", nsmgr);
        IsSynced = xmlElement.TryGetBooleanFromElement("isSynced", defaultPrefix, nsmgr);
        TargetRequestId = xmlElement.TryGetInt64FromElement("targetRequestId", defaultPrefix, nsmgr);
        TargetVersion = xmlElement.TryGetStringFromElement("targetVersion", defaultPrefix, nsmgr);
        TargetVersionInstallationDate = xmlElement.TryGetInt64FromElement("targetVersionInstallationDate", defaultPrefix, nsmgr);
        TargetVersionInstallationProgress = xmlElement.TryGetDecimalFromElement("targetVersionInstallationProgress", defaultPrefix, nsmgr);
        TargetVersionRequestDate = xmlElement.TryGetInt64FromElement("targetVersionRequestDate", defaultPrefix, nsmgr);
        TargetVersionStatus = xmlElement.TryGetFirmwareStatusFromElement("targetVersionStatus", "", nsmgr);
        TargetVersionStatusUpdateDate = xmlElement.TryGetInt64FromElement("targetVersionStatusUpdateDate", defaultPrefix, nsmgr);
    }

    /// <summary>
    /// Writes named properties without opening or closing an object, so the caller must start a
    /// JSON object on the writer before this call and end it afterwards.
    /// </summary>
    public void ToJson(Utf8JsonWriter writer)
    {
        writer.SafeWriteString("currentVersion", CurrentVersion);
        writer.SafeWriteInt64("firmwareUpdateDate", FirmwareUpdateDate);
        writer.SafeWriteObjectArray("firmwareVersions", FirmwareVersions);
        writer.SafeWriteBoolean("isSynced", IsSynced);
        writer.SafeWriteInt64("targetRequestId", TargetRequestId);
        writer.SafeWriteString("targetVersion", TargetVersion);
        writer.SafeWriteInt64("targetVersionInstallationDate", TargetVersionInstallationDate);
        writer.SafeWriteDecimal("targetVersionInstallationProgress", TargetVersionInstallationProgress);
        writer.SafeWriteInt64("targetVersionRequestDate", TargetVersionRequestDate);
        // The status goes out through the string-enum writer rather than as a number, so readers
        // of this JSON see the enum as text.
        writer.SafeWriteStringEnum("targetVersionStatus", TargetVersionStatus);
        writer.SafeWriteInt64("targetVersionStatusUpdateDate", TargetVersionStatusUpdateDate);
    }

    /// <summary>
    /// Produces one complete element: a start tag in the 2030.5 namespace with no explicit prefix,
    /// then attributes, then child elements, then the end tag. XmlWriter accepts attributes only
    /// before any child content, which is why the attribute step runs first.
    /// </summary>
    public async ValueTask ToXmlAsync(XmlWriter writer)
    {
        await writer.WriteStartElementAsync(default, "FirmwareDefinition", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// Returns an already completed ValueTask without allocating. ToXmlAsync still calls it, so an
    /// attribute added later would be written in the right position.
    /// </summary>
    public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
    {
        // No attributes to write.
        return default;
    }

    /// <summary>
    /// Writes the children in the same order as the properties are declared, passing null prefix
    /// and namespace to every helper. No enclosing element is written here, so calling this method
    /// alone yields bare children inside whatever element the caller has open.
    /// </summary>
    public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        await writer.SafeWriteStringToElementAsync("currentVersion", null, null, CurrentVersion).ConfigureAwait(false);
        await writer.SafeWriteInt64ToElementAsync("firmwareUpdateDate", null, null, FirmwareUpdateDate).ConfigureAwait(false);
        await writer.SafeWriteObjectArrayToElementAsync("firmwareVersions", null, null, FirmwareVersions).ConfigureAwait(false);
        await writer.SafeWriteBooleanToElementAsync("isSynced", null, null, IsSynced).ConfigureAwait(false);
        await writer.SafeWriteInt64ToElementAsync("targetRequestId", null, null, TargetRequestId).ConfigureAwait(false);
        await writer.SafeWriteStringToElementAsync("targetVersion", null, null, TargetVersion).ConfigureAwait(false);
        await writer.SafeWriteInt64ToElementAsync("targetVersionInstallationDate", null, null, TargetVersionInstallationDate).ConfigureAwait(false);
        await writer.SafeWriteDecimalToElementAsync("targetVersionInstallationProgress", null, null, TargetVersionInstallationProgress).ConfigureAwait(false);
        await writer.SafeWriteInt64ToElementAsync("targetVersionRequestDate", null, null, TargetVersionRequestDate).ConfigureAwait(false);
        await writer.SafeWriteStringEnumToElementAsync("targetVersionStatus", null, null, TargetVersionStatus).ConfigureAwait(false);
        await writer.SafeWriteInt64ToElementAsync("targetVersionStatusUpdateDate", null, null, TargetVersionStatusUpdateDate).ConfigureAwait(false);
    }

    [JsonPropertyName("currentVersion")]
    [XmlElement("currentVersion")]
    public string? CurrentVersion { get; init; }

    [JsonPropertyName("firmwareUpdateDate")]
    [XmlElement("firmwareUpdateDate")]
    public long? FirmwareUpdateDate { get; init; }

    [JsonPropertyName("firmwareVersions")]
    [XmlElement("firmwareVersions")]
    public IReadOnlyList<IFirmwareVersion>? FirmwareVersions { get; init; }

    [JsonPropertyName("isSynced")]
    [XmlElement("isSynced")]
    public bool? IsSynced { get; init; }

    [JsonPropertyName("targetRequestId")]
    [XmlElement("targetRequestId")]
    public long? TargetRequestId { get; init; }

    [JsonPropertyName("targetVersion")]
    [XmlElement("targetVersion")]
    public string? TargetVersion { get; init; }

    [JsonPropertyName("targetVersionInstallationDate")]
    [XmlElement("targetVersionInstallationDate")]
    public long? TargetVersionInstallationDate { get; init; }

    [JsonPropertyName("targetVersionInstallationProgress")]
    [XmlElement("targetVersionInstallationProgress")]
    public decimal? TargetVersionInstallationProgress { get; init; }

    [JsonPropertyName("targetVersionRequestDate")]
    [XmlElement("targetVersionRequestDate")]
    public long? TargetVersionRequestDate { get; init; }

    [JsonPropertyName("targetVersionStatus")]
    [XmlElement("targetVersionStatus")]
    public FirmwareStatus? TargetVersionStatus { get; init; }

    [JsonPropertyName("targetVersionStatusUpdateDate")]
    [XmlElement("targetVersionStatusUpdateDate")]
    public long? TargetVersionStatusUpdateDate { get; init; }

    /// <summary>
    /// Replaces the record's generated equality. The scalar properties go into two value tuples of
    /// eight and four items, each led by a constant 0 that is the same on both sides and so never
    /// decides the result. Both tuples are compared through the structural comparer. The version
    /// list is then compared element by element, so two records holding equal versions in separate
    /// list instances count as equal.
    /// </summary>
    public bool Equals(FirmwareDefinition? other)
        => other is not null
            && ((IStructuralEquatable)(0, CurrentVersion, FirmwareUpdateDate, IsSynced, TargetRequestId, TargetVersion, TargetVersionInstallationDate, TargetVersionInstallationProgress))
                .Equals((0, other.CurrentVersion, other.FirmwareUpdateDate, other.IsSynced, other.TargetRequestId, other.TargetVersion, other.TargetVersionInstallationDate, other.TargetVersionInstallationProgress), StructuralComparisons.StructuralEqualityComparer)
            && ((IStructuralEquatable)(0, TargetVersionRequestDate, TargetVersionStatus, TargetVersionStatusUpdateDate))
                .Equals((0, other.TargetVersionRequestDate, other.TargetVersionStatus, other.TargetVersionStatusUpdateDate), StructuralComparisons.StructuralEqualityComparer)
            && EnumerableExtensions.AreSequenceEqual(FirmwareVersions, other.FirmwareVersions, null);

    /// <summary>
    /// Must stay consistent with Equals. It hashes the same two tuples with the same structural
    /// comparer and adds the sequence hash of the version list. Records that Equals treats as equal
    /// therefore get the same sum, provided the sequence hash follows the same element comparison
    /// as AreSequenceEqual.
    /// </summary>
    public override int GetHashCode()
        => ((IStructuralEquatable)(0, CurrentVersion, FirmwareUpdateDate, IsSynced, TargetRequestId, TargetVersion, TargetVersionInstallationDate, TargetVersionInstallationProgress))
                .GetHashCode(StructuralComparisons.StructuralEqualityComparer)
            + ((IStructuralEquatable)(0, TargetVersionRequestDate, TargetVersionStatus, TargetVersionStatusUpdateDate))
                .GetHashCode(StructuralComparisons.StructuralEqualityComparer)
            + EnumerableExtensions.GetSequentalHashCode(FirmwareVersions);
}

/// <summary>
/// Extension methods that turn JsonElement values into FirmwareDefinition instances. Every overload
/// hands the single-element GetFirmwareDefinition to a generic object or array helper as the
/// per-item converter, so all paths end in the JSON constructor.
/// </summary>
public static class FirmwareDefinitionJsonSerializer
{
    /// <summary>
    /// Treats the element itself as the object and passes it straight to the JSON constructor.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static FirmwareDefinition GetFirmwareDefinition(this JsonElement element)
        => new(element);

    /// <summary>
    /// Reads the named property as an object. Its non-nullable signature is the difference from the
    /// Try variant below, which can return null.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static FirmwareDefinition GetFirmwareDefinition(this JsonElement element, string propertyName)
        => element.GetObject(propertyName, GetFirmwareDefinition);

    /// <summary>
    /// Same as the Get overload above, but its signature allows a null result; when null comes back
    /// is decided by TryGetObject.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static FirmwareDefinition? TryGetFirmwareDefinition(this JsonElement element, string propertyName)
        => element.TryGetObject(propertyName, GetFirmwareDefinition);

    /// <summary>
    /// Treats the element itself as an array and converts each item with the JSON constructor,
    /// returning them as a read-only list.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<FirmwareDefinition> GetFirmwareDefinitionArray(this JsonElement element)
        => element.GetObjectArray(GetFirmwareDefinition);

    /// <summary>
    /// Reads the named property as an array and converts each item with the JSON constructor.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<FirmwareDefinition> GetFirmwareDefinitionArray(this JsonElement element, string propertyName)
        => element.GetObjectArray(propertyName, GetFirmwareDefinition);

    /// <summary>
    /// Array counterpart of TryGetFirmwareDefinition: a nullable list whose null case is decided by
    /// TryGetObjectArray.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<FirmwareDefinition>? TryGetFirmwareDefinitionArray(this JsonElement element, string propertyName)
        => element.TryGetObjectArray(propertyName, GetFirmwareDefinition);
}

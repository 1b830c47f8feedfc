/*
 * Carries a firmware status report as an immutable record: a required request id and status, plus
 * an optional version string, version list, install time and progress. It can be built directly or
 * from JSON or XML, and it writes itself back out through ToJson or ToXmlAsync. Equality and
 * hashing are written by hand so that the version list is compared by its contents rather than by
 * reference.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;

using Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;
using Torrinix.Text.Json;
using Torrinix.Graph;

namespace Torrinix.Actors.Devices.Selmelix
{
  [XmlType(TypeName = "SelmelixFirmwareStatusNotificationRequest", Namespace = "urn:ieee:std:2030.5:ns")]
  public sealed record SelmelixFirmwareStatusNotificationRequest : ISelmelixFirmwareStatusNotificationRequest
  {
    /// <summary>
    /// Copies firmwareVersions into an immutable array, so later changes to the caller's collection
    /// do not show through; a null argument leaves FirmwareVersions null.
    /// </summary>
    public SelmelixFirmwareStatusNotificationRequest(long requestId, FirmwareStatus status, string? firmwareVersion = default, IEnumerable<IFirmwareVersion>? firmwareVersions = default, DateTimeOffset?
      installDateTime = default, decimal? progress = default)
    {
      this.FirmwareVersion = firmwareVersion;
      FirmwareVersions = firmwareVersions?.ToImmutableArray();
      InstallDateTime = installDateTime;
      Progress = progress;
      RequestId = requestId;
      Status = status;
    }

    /// <summary>
    /// The four optional members use Try getters and stay null when absent, while requestId and
    /// status use required getters.
    /// </summary>
    internal SelmelixFirmwareStatusNotificationRequest(JsonElement json)
    {
      this.FirmwareVersion = json.TryGetString("firmwareVersion");
      FirmwareVersions = FirmwareVersionJsonSerializer.TryGetFirmwareVersionArray(json, "firmwareVersions");
      InstallDateTime = json.TryGetDateTimeOffset("installDateTime");
      Progress = json.TryGetDecimal("progress");
      RequestId = json.GetInt64("requestId");
      Status = FirmwareStatusJsonSerializer.GetFirmwareStatus(json, "status");
    }

    internal SelmelixFirmwareStatusNotificationRequest(XmlElement xmlElement,string defaultPrefix, XmlNamespaceManager nsmgr)
    {
      this.FirmwareVersion = xmlElement.TryGetStringFromElement("firmwareVersion", defaultPrefix, nsmgr);
      // This call passes defaultPrefix, like the plain members around it. The lookup for
      // firmwareVersions therefore depends on the caller's prefix and nsmgr.
      FirmwareVersions = FirmwareVersionXmlSerializer.TryGetFirmwareVersionArrayFromElement(xmlElement, "firmwareVersions", defaultPrefix, nsmgr);
      InstallDateTime = xmlElement.TryGetDateTimeOffsetFromElement("installDateTime", defaultPrefix, nsmgr);
      Progress = xmlElement.TryGetDecimalFromElement("progress", defaultPrefix, nsmgr);
      RequestId = xmlElement.GetInt64FromElement("requestId", defaultPrefix, nsmgr);
      Status = FirmwareStatusXmlSerializer.GetFirmwareStatusFromElement(xmlElement, "status", defaultPrefix, nsmgr);
    }

    /// <summary>
    /// Nullable members go through the SafeWrite* writers, while requestId and status use plain
    /// writers. Like the other records, this writes properties into an object the caller has
    /// opened.
    /// </summary>
    public void ToJson(Utf8JsonWriter writer)
    {
      writer.SafeWriteString("firmwareVersion", FirmwareVersion);
      writer.SafeWriteObjectArray<IFirmwareVersion>("firmwareVersions", FirmwareVersions);
      writer.SafeWriteDateTimeOffset("installDateTime", InstallDateTime);
      writer.SafeWriteDecimal("progress", Progress);
      writer.WriteInt64("requestId", RequestId);
      writer.WriteStringEnum("status", Status);
    }

    /// <summary>
    /// Writes one element in the urn:ieee:std:2030.5:ns namespace that holds the attributes, then
    /// the child elements.
    /// </summary>
    public async ValueTask ToXmlAsync(XmlWriter writer)
    {
      await writer.WriteStartElementAsync(null, "SelmelixFirmwareStatusNotificationRequest", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
      await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
      await WriteXmlElementsAsync(writer).ConfigureAwait(false);
      await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// Returns an already completed ValueTask, so the element gets no attributes.
    /// </summary>
    public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
    {
      return default;
    }

    /// <summary>
    /// Child elements follow the same order as the JSON properties, ending with requestId and
    /// status.
    /// </summary>
    public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
      await writer.SafeWriteStringToElementAsync("firmwareVersion", default, default, FirmwareVersion).ConfigureAwait(false);
      await writer.SafeWriteObjectArrayToElementAsync("firmwareVersions", default, default, FirmwareVersions).ConfigureAwait(false);
      await writer.SafeWriteDateTimeOffsetToElementAsync("installDateTime", default, default, InstallDateTime).ConfigureAwait(false);
      await writer.SafeWriteDecimalToElementAsync("progress", default, default, Progress).ConfigureAwait(false);
      await writer.WriteInt64ToElementAsync("requestId", default, default, RequestId).ConfigureAwait(false);
      await writer.WriteStringEnumToElementAsync("status", default, default, Status).ConfigureAwait(false);
    }

    [JsonPropertyName("firmwareVersion")]
    [XmlElement("firmwareVersion")]
    public string? FirmwareVersion { get; init; }

    [JsonPropertyName("firmwareVersions")]
    [XmlElement("firmwareVersions")]
    public IReadOnlyList<IFirmwareVersion>? FirmwareVersions { get; init; }

    [JsonPropertyName("installDateTime")]
    [XmlElement("installDateTime")]
    public DateTimeOffset? InstallDateTime { get; init; }

    [JsonPropertyName("progress")]
    [XmlElement("progress")]
    public decimal? Progress { get; init; }

    [JsonPropertyName("requestId")]
    [XmlElement("requestId")]
    public long RequestId { get; init; }

    [JsonPropertyName("status")]
    [XmlElement("status")]
    public FirmwareStatus Status { get; init; }

    /// <summary>
    /// Default record equality would compare the IReadOnlyList by reference, so two reports with
    /// equal version lists would differ. Here the five scalar members are compared as one tuple,
    /// and the list is compared element by element by AreSequenceEqual.
    /// </summary>
    public bool Equals(SelmelixFirmwareStatusNotificationRequest? other) => other is not null
      && ((IStructuralEquatable)(FirmwareVersion, InstallDateTime, Progress, RequestId, Status)).Equals((other.FirmwareVersion, other.InstallDateTime, other.Progress, other.RequestId, other.Status), StructuralComparisons.StructuralEqualityComparer)
      && EnumerableExtensions.AreSequenceEqual(FirmwareVersions, other.FirmwareVersions, null);

    /// <summary>
    /// Adds the tuple hash to a sequence hash over FirmwareVersions, so equal content yields equal
    /// hashes, in step with Equals above.
    /// </summary>
    public override int GetHashCode() => ((IStructuralEquatable)(FirmwareVersion, InstallDateTime, Progress, RequestId, Status)).GetHashCode(StructuralComparisons.StructuralEqualityComparer)
      + EnumerableExtensions.GetSequentalHashCode(FirmwareVersions);

    public override string ToString()
    {
      var sb = new StringBuilder();
      sb.Append(nameof(SelmelixFirmwareStatusNotificationRequest));
      sb.Append(" { ");
      if (PrintMembers(sb))
      {
        sb.Append(' ');
      }
      sb.Append('}');
      return sb.ToString();
    }

    /// <summary>
    /// When a nullable member is null, nothing is appended after " = ". For example, a null
    /// InstallDateTime prints as "InstallDateTime = , ". FirmwareVersions goes through
    /// Append(object), so it prints the list object's ToString text rather than its elements.
    /// </summary>
    private bool PrintMembers(StringBuilder builder)
    {
      RuntimeHelpers.EnsureSufficientExecutionStack();
      builder.Append("FirmwareVersion");
      builder.Append(" = ");
      builder.Append(this.FirmwareVersion);
      builder.Append(", ");
      builder.Append("FirmwareVersions");
      builder.Append(" = ");
      builder.Append(FirmwareVersions);
      builder.Append(", ");
      builder.Append("InstallDateTime");
      builder.Append(" = ");
      builder.Append(InstallDateTime.ToString());
      builder.Append(", ");
      builder.Append("Progress");
      builder.Append(" = ");
      builder.Append(Progress.ToString());
      builder.Append(", ");
      builder.Append("RequestId");
      builder.Append(" = ");
      builder.Append(RequestId.ToString());
      builder.Append(", ");
      builder.Append("Status");
      builder.Append(" = ");
      builder.Append(Status.ToString());
      return true;
    }
  }
}

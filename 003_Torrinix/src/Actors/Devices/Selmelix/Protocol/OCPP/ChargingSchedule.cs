#nullable enable
using System.Runtime.CompilerServices;
using System.Text.Json.Serialization;
using System.Xml.Serialization;
using System.Collections.Immutable;
using System.Text;
using System.Xml;
using System.Text.Json;
using Torrinix.Text.Json;


namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;





/// <summary>
/// Value record for a charging plan; the rate unit is required and every other member may be absent
/// (null), and absent members are skipped when written to JSON or XML.
/// </summary>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "ChargingSchedule")]
public sealed record ChargingSchedule : IChargingSchedule
{ 



    #region Constructor

    public ChargingSchedule(
        ChargingRateUnit chargingRateUnit,
        IEnumerable<IChargingSchedulePeriod>? chargingSchedulePeriod = null,
        int? duration = null,
        decimal? minChargingRate = null,
        DateTimeOffset? startSchedule = null)
    {
        ChargingRateUnit = chargingRateUnit;
        // The periods are copied into an immutable array, so later changes to the caller's
        // sequence do not reach this record; a null sequence stays null rather than becoming
        // empty.
        ChargingSchedulePeriod = chargingSchedulePeriod?.ToImmutableArray();
        Duration = duration;
        MinChargingRate = minChargingRate;
        StartSchedule = startSchedule;
    }

    internal ChargingSchedule(JsonElement json)
    {
        ChargingRateUnit = json.GetChargingRateUnit("chargingRateUnit");
        ChargingSchedulePeriod = json.TryGetChargingSchedulePeriodArray("chargingSchedulePeriod");
        Duration = json.TryGetInt32("duration");
        MinChargingRate = json.TryGetDecimal("minChargingRate");
        StartSchedule = json.TryGetDateTimeOffset("startSchedule");
    }

    internal ChargingSchedule(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        // All members are looked up with defaultPrefix, so a document must put them in that
        // namespace for them to be found.
        ChargingRateUnit = xmlElement.GetChargingRateUnitFromElement("chargingRateUnit", defaultPrefix, nsmgr);
        ChargingSchedulePeriod = xmlElement.TryGetChargingSchedulePeriodArrayFromElement("chargingSchedulePeriod", defaultPrefix, nsmgr);
        Duration = xmlElement.TryGetInt32FromElement("duration", defaultPrefix, nsmgr);
        MinChargingRate = xmlElement.TryGetDecimalFromElement("minChargingRate", defaultPrefix, nsmgr);
        StartSchedule = xmlElement.TryGetDateTimeOffsetFromElement("startSchedule", defaultPrefix, nsmgr);
    }

    public void ToJson(Utf8JsonWriter writer)
    {
        // The rate unit is always written; the other members go through the Safe writers, which
        // take nullable values.
        writer.WriteStringEnum("chargingRateUnit", ChargingRateUnit);
        writer.SafeWriteObjectArray("chargingSchedulePeriod", ChargingSchedulePeriod);
        writer.SafeWriteInt32("duration", Duration);
        writer.SafeWriteDecimal("minChargingRate", MinChargingRate);
        writer.SafeWriteDateTimeOffset("startSchedule", StartSchedule);
    }

    public async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // The element is written under the schema namespace with a null prefix, so the writer
        // chooses the prefix.
        await writer.WriteStartElementAsync(null, "ChargingSchedule", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
    {
        // This record has no XML attributes; the method exists so ToXmlAsync keeps the same
        // attributes-then-elements order as other records.
        return default;
    }

    public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        await writer.WriteStringEnumToElementAsync("chargingRateUnit", null, null, ChargingRateUnit).ConfigureAwait(false);
        await writer.SafeWriteObjectArrayToElementAsync("chargingSchedulePeriod", null, null, ChargingSchedulePeriod).ConfigureAwait(false);
        await writer.SafeWriteInt32ToElementAsync("duration", null, null, Duration).ConfigureAwait(false);
        await writer.SafeWriteDecimalToElementAsync("minChargingRate", null, null, MinChargingRate).ConfigureAwait(false);
        await writer.SafeWriteDateTimeOffsetToElementAsync("startSchedule", null, null, StartSchedule).ConfigureAwait(false);
    }

    #endregion Constructor

    #region Properties
    /// <summary>
    /// Unit in which chargingSchedulePeriods chargingRateLimit, minChargingRate operationalLimit are defined, A - Amperes, W - Watts
    /// </summary>

    [JsonPropertyName("chargingRateUnit")]
    [XmlElement("chargingRateUnit")]
    public ChargingRateUnit ChargingRateUnit { get; init; }

    /// <summary>
    /// List of Charging periods during Charging Schedule charging rate offset defined
    /// </summary>

    [JsonPropertyName("chargingSchedulePeriod")]
    [XmlElement("chargingSchedulePeriod")]
    public IReadOnlyList<IChargingSchedulePeriod>? ChargingSchedulePeriod { get; init; }

    /// <summary>
    /// Total duration of the schedule (in Seconds) For AC Charging this parameter is also optional If omitted, the end of the schedule is determined by the EVs SOC or departure time
    /// </summary>

    [JsonPropertyName("duration")]
    [XmlElement("duration")]
    public int? Duration { get; init; }

    /// <summary>
    /// Minimum charging rate supported by the EV, unit defined in chargingRateUnit parameter
    /// </summary>

    [JsonPropertyName("minChargingRate")]
    [XmlElement("minChargingRate")]
    public decimal? MinChargingRate { get; init; }

    /// <summary>
    /// Starting point of an absolute schedule Absolute timestamps are required for Calendar-based charging profiles, Client has to follow charging schedule when startSchedule time has passed Optional Relative timestamps (Duration type) can be used to denote the time since the start of the transaction, if omitted the SteVChargingProfile is to be applied fromt he start of transaction
    /// </summary>

    [JsonPropertyName("startSchedule")]
    [XmlElement("startSchedule")]
    public DateTimeOffset? StartSchedule { get; init; }

    #endregion

    #region Equals and GetHashCode
    /// <summary>
    /// Compares the periods element by element, since the record default would compare list
    /// references and two parsed copies would never be equal.
    /// </summary>
    public bool Equals(ChargingSchedule? other)
    {
        if (other is not { } item)
            return false;

        return (ChargingRateUnit, Duration, MinChargingRate, StartSchedule) == (item.ChargingRateUnit, item.Duration, item.MinChargingRate, item.StartSchedule)
            && ChargingSchedulePeriod.AreSequenceEqual(item.ChargingSchedulePeriod);
    }

    /// <summary>
    /// Must stay consistent with Equals: the periods add a hash taken over their sequence, not over
    /// the list reference.
    /// </summary>
    public override int GetHashCode()
        => (ChargingRateUnit, Duration, MinChargingRate, StartSchedule).GetHashCode()
            + ChargingSchedulePeriod.GetSequentalHashCode();

    public override string ToString()
    {
        var sb = new StringBuilder();
        sb.Append(nameof(ChargingSchedule));
        sb.Append(" { ");
        if (PrintMembers(sb))
            sb.Append(' ');
        sb.Append('}');
        return sb.ToString();
    }

    private bool PrintMembers(StringBuilder builder)
    {
        RuntimeHelpers.EnsureSufficientExecutionStack();
        builder.Append("ChargingRateUnit = ");
        builder.Append((ChargingRateUnit).ToString());
        builder.Append(", ChargingSchedulePeriod = ");
        // Only the list object itself is appended, so its items are not listed in the output.
        builder.Append(ChargingSchedulePeriod);
        builder.Append(", Duration = ");
        builder.Append((Duration).ToString());
        builder.Append(", MinChargingRate = ");
        builder.Append((MinChargingRate).ToString());
        builder.Append(", StartSchedule = ");
        builder.Append((StartSchedule).ToString());
        return true;
    }

    #endregion

    #region Copy

    /// <summary>
    /// Copy constructor used by with-expressions; the period list is shared with the original,
    /// which is fine because it is read-only.
    /// </summary>
    private ChargingSchedule(ChargingSchedule original)
    {
        ChargingRateUnit = original.ChargingRateUnit;
        ChargingSchedulePeriod = original.ChargingSchedulePeriod;
        Duration = original.Duration;
        MinChargingRate = original.MinChargingRate;
        StartSchedule = original.StartSchedule;
    }

    #endregion

}

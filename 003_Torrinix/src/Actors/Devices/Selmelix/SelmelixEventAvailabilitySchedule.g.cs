using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Graph;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix;

/// <summary>
/// A container for an event availability schedule that a DER (Distributed Energy Resource) is opted into.
/// </summary>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "SelmelixEventAvailabilitySchedule")]
public sealed record SelmelixEventAvailabilitySchedule
  : ISelmelixEventAvailabilitySchedule, IGraphSerializable
{
    public SelmelixEventAvailabilitySchedule(DateTimeOffset lastUpdate, IEnumerable<ISelmelixEventAvailabilityInterval> scheduleInterval)
    {
        this.LastUpdate = lastUpdate;
        this.ScheduleInterval = scheduleInterval.ToImmutableArray();
    }

    internal SelmelixEventAvailabilitySchedule(JsonElement json)
    {
        this.LastUpdate = json.GetDateTimeOffset("lastUpdate");
        this.ScheduleInterval = json.GetSelmelixEventAvailabilityIntervalArray("scheduleInterval");
    }

    internal SelmelixEventAvailabilitySchedule(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        this.LastUpdate = xmlElement.GetDateTimeOffsetFromElement("lastUpdate", defaultPrefix, nsmgr);
        this.ScheduleInterval = xmlElement.GetSelmelixEventAvailabilityIntervalArrayFromElement("scheduleInterval", defaultPrefix, nsmgr);
    }

    public void ToJson(Utf8JsonWriter writer)
    {
        writer.WriteDateTimeOffset("lastUpdate", this.LastUpdate);
        writer.WriteObjectArray("scheduleInterval", this.ScheduleInterval);
    }

    public async ValueTask ToXmlAsync(XmlWriter writer)
    {
        await writer.WriteStartElementAsync(null, "SelmelixEventAvailabilitySchedule", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
    {
        return ValueTask.CompletedTask;
    }

    public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        await writer.WriteDateTimeOffsetToElementAsync("lastUpdate", null, null, this.LastUpdate).ConfigureAwait(false);
        await writer.WriteObjectArrayToElementAsync("scheduleInterval", null, null, this.ScheduleInterval).ConfigureAwait(false);
    }

    [JsonPropertyName("lastUpdate")]
    [XmlElement("lastUpdate")]
    public DateTimeOffset LastUpdate
    {
        get;
        init;
    }

    [JsonPropertyName("scheduleInterval")]
    [XmlElement("scheduleInterval")]
    public IReadOnlyList<ISelmelixEventAvailabilityInterval> ScheduleInterval
    {
        get;
        init;
    }

    public bool Equals(SelmelixEventAvailabilitySchedule? other)
    {
        if (other is not null)
        {
            var other1 = other!;
            if ((this.LastUpdate) == (other1.LastUpdate)
                && this.ScheduleInterval.AreSequenceEqual(other1.ScheduleInterval))
            {
                return true;
            }

        }

        return false;
    }

    public override int GetHashCode()
    {
        return this.LastUpdate.GetHashCode()
          + this.ScheduleInterval.GetSequentalHashCode();
    }

    public override string ToString()
    {
        var builder = new StringBuilder();
        builder.Append("SelmelixEventAvailabilitySchedule");
        builder.Append(" { ");
        if (this.PrintMembers(builder))
        {
            builder.Append(' ');
        }

        builder.Append('}');
        return builder.ToString();
    }

    private bool PrintMembers(StringBuilder builder)
    {
        RuntimeHelpers.EnsureSufficientExecutionStack();
        builder.Append("LastUpdate = "); builder.Append((this.LastUpdate).ToString()); builder.Append(", ");
        builder.Append("ScheduleInterval = "); builder.Append(this.ScheduleInterval);
        return true;
    }

#pragma warning disable IDE0051 // Remove unused private members
    private Type EqualityContract => typeof(SelmelixEventAvailabilitySchedule);
#pragma warning restore IDE0051 // Remove unused private members

    private SelmelixEventAvailabilitySchedule(SelmelixEventAvailabilitySchedule original)
    {
        this.LastUpdate = original.LastUpdate;
        this.ScheduleInterval = original.ScheduleInterval;
    }
}

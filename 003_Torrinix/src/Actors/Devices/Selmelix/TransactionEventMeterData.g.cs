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
using Torrinix.Graph;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix;

[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "TransactionEventMeterData")]
public sealed record TransactionEventMeterData : ITransactionEventMeterData
{
    /// <param name="transactionId">
    /// Identification of the transaction, which the reported meter data are belonging to.
    /// </param>
    /// <param name="transactionTimestamp">
    /// Timestamp for the moment when the [transaction event](#TransactionEvent) occurred.
    /// </param>
    /// <param name="transactionType">
    /// The &quot;TransactionType&quot; &lt;transactionType&gt; element.
    /// </param>
    /// <param name="chargingState">
    /// Indicates the state of the vehicle (e.g. idle, charging, suspended, finished).
    /// </param>
    /// <param name="meterValues">
    /// The &quot;MeterValues&quot; &lt;meterValues&gt; element.
    /// </param>
    /// <param name="phaseStartDate">
    /// The &quot;PhaseStartDate&quot; &lt;phaseStartDate&gt; element.
    /// </param>
    /// <param name="startDate">
    /// The &quot;StartDate&quot; &lt;startDate&gt; element.
    /// </param>
    public TransactionEventMeterData(
        string                        transactionId,
        DateTimeOffset                transactionTimestamp,
        TransactionType               transactionType,
        EvChargingState?              chargingState  = default,
        IEnumerable<IMeterValueType>? meterValues    = default,
        DateTimeOffset?               phaseStartDate = default,
        DateTimeOffset?               startDate      = default
    )
    {
        ChargingState        = chargingState;
        MeterValues          = meterValues?.ToImmutableArray();
        PhaseStartDate       = phaseStartDate;
        StartDate            = startDate;
        TransactionId        = transactionId;
        TransactionTimestamp = transactionTimestamp;
        TransactionType      = transactionType;
    }

    internal TransactionEventMeterData(JsonElement json)
    {
        ChargingState        = json.TryGetEvChargingState("chargingState");
        MeterValues          = json.TryGetMeterValueTypeArray("meterValues");
        PhaseStartDate       = json.TryGetDateTimeOffset("phaseStartDate");
        StartDate            = json.TryGetDateTimeOffset("startDate");
        TransactionId        = json.GetString("transactionId");
        TransactionTimestamp = json.GetDateTimeOffset("transactionTimestamp");
        TransactionType      = json.GetTransactionType("transactionType");
    }

    internal TransactionEventMeterData(
        XmlElement          xmlElement,
        string              defaultPrefix,
        XmlNamespaceManager nsmgr
    )
    {
        ChargingState        = xmlElement.TryGetEvChargingStateFromElement("chargingState", defaultPrefix, nsmgr);
        MeterValues          = xmlElement.TryGetMeterValueTypeArrayFromElement("meterValues", defaultPrefix, nsmgr);
        PhaseStartDate       = xmlElement.TryGetDateTimeOffsetFromElement("phaseStartDate", defaultPrefix, nsmgr);
        StartDate            = xmlElement.TryGetDateTimeOffsetFromElement("startDate", defaultPrefix, nsmgr);
        TransactionId        = xmlElement.GetStringFromElement("transactionId", defaultPrefix, nsmgr);
        TransactionTimestamp = xmlElement.GetDateTimeOffsetFromElement("transactionTimestamp", defaultPrefix, nsmgr);
        TransactionType      = xmlElement.GetTransactionTypeFromElement("transactionType", defaultPrefix, nsmgr);
    }

    [XmlElement("chargingState")]
    [JsonPropertyName("chargingState")]
    public EvChargingState? ChargingState { get; init; }

    [XmlElement("meterValues")]
    [JsonPropertyName("meterValues")]
    public IReadOnlyList<IMeterValueType>? MeterValues { get; init; }

    [XmlElement("phaseStartDate")]
    [JsonPropertyName("phaseStartDate")]
    public DateTimeOffset? PhaseStartDate { get; init; }

    [XmlElement("startDate")]
    [JsonPropertyName("startDate")]
    public DateTimeOffset? StartDate { get; init; }

    [XmlElement("transactionId")]
    [JsonPropertyName("transactionId")]
    public string TransactionId { get; init; }

    [XmlElement("transactionTimestamp")]
    [JsonPropertyName("transactionTimestamp")]
    public DateTimeOffset TransactionTimestamp { get; init; }

    [XmlElement("transactionType")]
    [JsonPropertyName("transactionType")]
    public TransactionType TransactionType { get; init; }

    public void ToJson(Utf8JsonWriter writer)
    {
        writer.SafeWriteStringEnum("chargingState", ChargingState);
        writer.SafeWriteObjectArray("meterValues", MeterValues);
        writer.SafeWriteDateTimeOffset("phaseStartDate", PhaseStartDate);
        writer.SafeWriteDateTimeOffset("startDate", StartDate);
        writer.WriteString("transactionId", TransactionId);
        writer.WriteDateTimeOffset("transactionTimestamp", TransactionTimestamp);
        writer.WriteStringEnum("transactionType", TransactionType);
    }

    public async ValueTask ToXmlAsync(XmlWriter writer)
    {
        await writer.WriteStartElementAsync(null, "TransactionEventMeterData", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
    {
        return default;
    }

    public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        await writer.SafeWriteStringEnumToElementAsync("chargingState", null, null, ChargingState).ConfigureAwait(false);
        await writer.SafeWriteObjectArrayToElementAsync("meterValues", null, null, MeterValues).ConfigureAwait(false);
        await writer.SafeWriteDateTimeOffsetToElementAsync("phaseStartDate", null, null, PhaseStartDate).ConfigureAwait(false);
        await writer.SafeWriteDateTimeOffsetToElementAsync("startDate", null, null, StartDate).ConfigureAwait(false);
        await writer.WriteStringToElementAsync("transactionId", null, null, TransactionId).ConfigureAwait(false);
        await writer.WriteDateTimeOffsetToElementAsync("transactionTimestamp", null, null, TransactionTimestamp).ConfigureAwait(false);
        await writer.WriteStringEnumToElementAsync("transactionType", null, null, TransactionType).ConfigureAwait(false);
    }

    public bool Equals(TransactionEventMeterData? other)
    {
        return other is not null
            && ((IStructuralEquatable)(ChargingState, PhaseStartDate, StartDate, TransactionId, TransactionTimestamp, TransactionType))
                .Equals(
                    (other.ChargingState, other.PhaseStartDate, other.StartDate, other.TransactionId, other.TransactionTimestamp, other.TransactionType),
                    StructuralComparisons.StructuralEqualityComparer
                )
            && MeterValues.AreSequenceEqual(other.MeterValues, null);
    }

    public override int GetHashCode()
    {
        return ((IStructuralEquatable)(ChargingState, PhaseStartDate, StartDate, TransactionId, TransactionTimestamp, TransactionType))
                   .GetHashCode(StructuralComparisons.StructuralEqualityComparer)
             + MeterValues.GetSequentalHashCode();
    }
}

public static class TransactionEventMeterDataJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TransactionEventMeterData GetTransactionEventMeterData(this JsonElement element)
    {
        return new TransactionEventMeterData(element);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TransactionEventMeterData GetTransactionEventMeterData(
        this JsonElement element,
        string                             propertyName
    )
    {
        return element.GetObject(propertyName, GetTransactionEventMeterData);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TransactionEventMeterData? TryGetTransactionEventMeterData(
        this JsonElement element,
        string                             propertyName
    )
    {
        return element.TryGetObject(
            propertyName,
            GetTransactionEventMeterData
        );
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<TransactionEventMeterData> GetTransactionEventMeterDataArray(this JsonElement element)
    {
        return element.GetObjectArray(GetTransactionEventMeterData);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<TransactionEventMeterData> GetTransactionEventMeterDataArray(
        this JsonElement element,
        string                             propertyName
    )
    {
        return element.GetObjectArray(
            propertyName,
            GetTransactionEventMeterData
        );
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<TransactionEventMeterData>? TryGetTransactionEventMeterDataArray(
        this JsonElement element,
        string                             propertyName
    )
    {
        return element.TryGetObjectArray(
            propertyName,
            GetTransactionEventMeterData
        );
    }
}

public static class TransactionEventMeterDataXmlSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TransactionEventMeterData GetTransactionEventMeterDataFromElement(
        this XmlElement  xmlElement,
        string?          defaultPrefix = default,
        XmlNamespaceManager? nsmgr          = default
    )
    {
        return new TransactionEventMeterData(
            xmlElement,
            defaultPrefix ?? "ns",
            nsmgr         ?? xmlElement.DefaultNamespaceManager(
                                 "ns",
                                 "urn:ieee:std:2030.5:ns"
                             )
        );
    }


    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TransactionEventMeterData GetTransactionEventMeterDataFromElement(
        this XmlElement  xmlElement,
        string           propertyName,
        string?          defaultPrefix = default,
        XmlNamespaceManager? nsmgr          = default
    )
    {
        return xmlElement.GetObjectFromElement(
            propertyName,
            defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager(
                      "ns",
                      "urn:ieee:std:2030.5:ns"
                  ),
            GetTransactionEventMeterDataFromElement
        );
    }


    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TransactionEventMeterData? TryGetTransactionEventMeterDataFromElement(
        this XmlElement  xmlElement,
        string           propertyName,
        string?          defaultPrefix = default,
        XmlNamespaceManager? nsmgr          = default
    )
    {
        return xmlElement.TryGetObjectFromElement(
            propertyName,
            defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager(
                      "ns",
                      "urn:ieee:std:2030.5:ns"
                  ),
            GetTransactionEventMeterDataFromElement
        );
    }


    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<TransactionEventMeterData> GetTransactionEventMeterDataArrayFromElement(
        this XmlElement  xmlElement,
        string           propertyName,
        string?          defaultPrefix = default,
        XmlNamespaceManager? nsmgr          = default
    )
    {
        return xmlElement.GetObjectArrayFromElement(
            propertyName,
            defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager(
                      "ns",
                      "urn:ieee:std:2030.5:ns"
                  ),
            GetTransactionEventMeterDataFromElement
        );
    }


    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<TransactionEventMeterData>? TryGetTransactionEventMeterDataArrayFromElement(
        this XmlElement  xmlElement,
        string           propertyName,
        string?          defaultPrefix = default,
        XmlNamespaceManager? nsmgr          = default
    )
    {
        return xmlElement.TryGetObjectArrayFromElement(
            propertyName,
            defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager(
                      "ns",
                      "urn:ieee:std:2030.5:ns"
                  ),
            GetTransactionEventMeterDataFromElement
        );
    }
}

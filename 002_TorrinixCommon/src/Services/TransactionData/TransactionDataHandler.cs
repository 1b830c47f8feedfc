/*
 * Turns a device's transaction event requests into a transaction record split into charging-state
 * phases, and writes and reads those records as JSON blobs under "transactions".
 * ProcessTransactions filters and orders the events and derives the dates and stopped reason.
 * GetMeterValuesInPhase then cuts the events into phases at each charging-state change, and
 * BuildPhaseAggregatedValues adds energy and SoC to each phase. StoreTransactionAsync serializes a
 * record to a blob named from device, id and end date, and GetTransactionDetailsAsync reads one
 * back by prefix. ToShortDefinition strips readings from phases, and
 * TransactionEventToTransactionEventMeterData carries start dates forward per AC or DC snapshot.
 */
using System.Text;
using System.Text.Json;
using Azure.Messaging.EventHubs;
using Torrinix.Actors.Devices.Selmelix;
using Torrinix.Actors.Devices.Selmelix.Edges;
using Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;
using Torrinix.Common.Azure.Storage;
using Torrinix.Providers;
using Torrinix.Telemetry;
using Microsoft.Extensions.DependencyInjection;

namespace Torrinix.Common.Services.TransactionData;

/// <summary>
/// Holds no state besides the service provider, from which the blob broker is fetched inside each
/// method that uses it.
/// </summary>
public class TransactionDataHandler(IServiceProvider serviceProvider) : ITransactionDataHandler
{
    #region ITransactionDataHandler Members

    /// <summary>
    /// Takes the earliest and latest readings of the phase and reads SoC and the import energy
    /// register from each. It returns a copy carrying EnergyWh, StartSoC and EndSoC. A phase with
    /// null MeterValues comes back unchanged, and an empty list gives null SoC values and 0 Wh.
    /// </summary>
    public PhaseDefinition BuildPhaseAggregatedValues(PhaseDefinition phase)
    {
        // Supercharging, Idle and any other state fall to the default arm, so such phases get null
        // energy even though ProcessTransactions counts Supercharging as charging.
        decimal? CalculateEnergy(EvChargingState chargingState, decimal? energyAtStart,
                                 decimal? energyAtEnd)
        {
            // Charging and Discharging take end minus start, so a register going from 1000 to
            // 1500 gives 500 Wh.
            return chargingState switch
            {
                EvChargingState.Charging => energyAtEnd - energyAtStart,
                EvChargingState.Discharging => energyAtEnd - energyAtStart,
                _ => null
            };
        }


        if (phase.MeterValues == null)
            return phase;

        // Sorting by timestamp makes first and last the earliest and latest readings whatever
        // order they were gathered in; equal timestamps keep their input order.
        List<IMeterValueType> meterValues = phase.MeterValues.OrderBy(v => v.DateTime).ToList();

        IMeterValueType? firstMeterValue = meterValues.FirstOrDefault(); // Data at the beginning of the phase
        IMeterValueType? lastMeterValue = meterValues.LastOrDefault(); // Data at the end of the phase

        // Only the first and last readings are searched, so if the earliest reading has no SoC
        // sample StartSoC is null even when later readings carry one.
        decimal? startSoC = firstMeterValue?.SampledValues
           .FirstOrDefault(sv => sv.Measurand == Measurand.SoC)
           ?.Value;

        decimal? endSoC = lastMeterValue?.SampledValues
           .FirstOrDefault(sv => sv.Measurand == Measurand.SoC)
           ?.Value;

        decimal? energyAtStart = firstMeterValue?.SampledValues
           .FirstOrDefault(sv => sv.Measurand == Measurand.EnergyActiveImportRegister)
           ?.Value;

        decimal? energyAtEnd = lastMeterValue?.SampledValues
           .FirstOrDefault(sv => sv.Measurand == Measurand.EnergyActiveImportRegister)
           ?.Value;

        decimal? energy = CalculateEnergy(phase.ChargingState, energyAtStart, energyAtEnd);

        // A phase whose state is not one of the two handled values, or that lacks a start or end
        // register reading, yields a null energy and is stored as 0 Wh; the cast truncates, so
        // 1234.9 Wh becomes 1234.
        return phase with { EnergyWh = (int)energy.GetValueOrDefault(), StartSoC = startSoC, EndSoC = endSoC };
    }

    public async Task<TransactionDefinition?> GetTransactionDetailsAsync(Guid deviceId,
                                                                         string transactionId)
    {
        IAzureBlobBroker? blobBroker = serviceProvider.GetRequiredService<IAzureBlobBroker>();
        Guard.Throw.ArgumentNullException(blobBroker == null, "Azure Blob Broker cannot be null");

        // The prefix is the device GUID as 32 hex digits without hyphens, matched together with
        // the transaction id.
        string? json =
            await blobBroker.ReadBlobByPrefixAsync(
                deviceId.ToString().Replace("-", string.Empty), transactionId, "transactions");
        if (string.IsNullOrEmpty(json)) return null;

        // StreamWriter writes UTF-8 and the bytes are decoded as UTF-8 again, so the text reaching
        // JsonDocument.Parse is the blob text unchanged.
        MemoryStream stream = new();
        using StreamWriter writer = new(stream);

        await writer.WriteAsync(json);
        await writer.FlushAsync();

        stream.Position = 0;
        using JsonDocument body = JsonDocument.Parse(Encoding.UTF8.GetString(stream.ToArray()));
        JsonElement root = body.RootElement;

        // The JsonDocument is disposed when the method returns, so the definition has to be fully
        // built from root here.
        return TransactionDefinitionJsonSerializer.GetTransactionDefinition(root);
    }

    /// <summary>
    /// Keeps only events whose transaction id matches and whose EVSE id is 0 or 1; an event with no
    /// Evse fails the pattern and is dropped. It returns null when nothing is left, and otherwise a
    /// record whose phases and state come from the events of one EVSE.
    /// </summary>
    public TransactionDefinition? ProcessTransactions(string transactionId,
                                                      List<ISelmelixTransactionEventRequest>
                                                          transactionEventList)
    {
        List<ISelmelixTransactionEventRequest> transactionEventListInOrder =
            transactionEventList.Where(x => x.TransactionData.Id == transactionId &&
                                            x.Evse?.Id is >= 0 and <= 1)
               .OrderBy(s => s.SequenceNumber)
               .ToList();

        if (!transactionEventListInOrder.Any())
            return null;

        // Start, end and stopped reason are looked up in the same filtered list, in sequence
        // order, so events of other transactions do not count here.
        DateTimeOffset startTransactionDate = GetDateByEventType(transactionId,
            TransactionEvent.Started, transactionEventListInOrder);
        // When no Ended event exists the last event's timestamp is used, so an unfinished
        // transaction ends at its latest event.
        DateTimeOffset endTransactionDate = GetDateByEventType(transactionId,
            TransactionEvent.Ended, transactionEventListInOrder);

        StoppedReason stoppedReason = GetStoppedReason(transactionEventListInOrder);

        // The first event in sequence order fixes the transaction type and the EVSE whose events
        // feed the phases; the filter above guarantees it is not null.
        IEvse? connectorId = transactionEventListInOrder.First().Evse;

        // Dates are stored as Unix seconds; a MinValue fallback from GetDateByEventType would
        // become -62135596800.
        TransactionDefinition transaction = new(
            endTransactionDate.ToUnixTimeSeconds(),
            transactionId,
            startTransactionDate.ToUnixTimeSeconds(),
            TransactionHelper.ConvertEvseToTransactionType(connectorId!),
            default,
            default,
            stoppedReason);

        // Events without a charging state are left out here because GetMeterValuesInPhase reads
        // ChargingState.Value from each event that opens a phase.
        List<ISelmelixTransactionEventRequest> meterValuesList = transactionEventListInOrder.Where(
            x => x.Evse.Id == connectorId!.Id && x.TransactionData.ChargingState.HasValue).ToList();

        if (!meterValuesList.Any()) return transaction;

        // Phase ids rise in time order, so after this newest-first sort the phase with the highest
        // id comes first.
        List<PhaseDefinition> phasesOrdered = GetMeterValuesInPhase(meterValuesList)
           .OrderByDescending(x => x.StartDate)
           .ToList();

        List<PhaseDefinition> phases = new();
        phasesOrdered.ForEach(p => phases.Add(BuildPhaseAggregatedValues(p)));

        // The state comes from the mix of phase states: charging and discharging phases together
        // give ChargingAndDischarging, charging alone ChargingOnly, discharging alone
        // DischargingOnly, and neither gives Idle.
        bool isCharging =
            phases.Any(x => x.ChargingState is EvChargingState.Charging or EvChargingState.Supercharging);
        bool isDischarging = phases.Any(x => x.ChargingState == EvChargingState.Discharging);

        TransactionChargingState chargingState;
        if (isCharging)
            chargingState = isDischarging ? TransactionChargingState.ChargingAndDischarging : TransactionChargingState.ChargingOnly;
        else
            chargingState = isDischarging ? TransactionChargingState.DischargingOnly : TransactionChargingState.Idle;

        transaction = transaction with { Phases = phases, State = chargingState };

        return transaction;
    }

    /// <summary>
    /// Writes the record as one JSON object and stores it as a JSON blob whose name is built from
    /// device id, transaction id and end date.
    /// </summary>
    public async Task StoreTransactionAsync(Guid deviceId, TransactionDefinition transaction)
    {
        IAzureBlobBroker? blobBroker = serviceProvider.GetRequiredService<IAzureBlobBroker>();
        using MemoryStream stream = new();
        using Utf8JsonWriter jsonWriter = new(stream);
        jsonWriter.WriteStartObject();
        // ToJson is called between WriteStartObject and WriteEndObject, so it writes into an
        // object that is already open.
        transaction.ToJson(jsonWriter);

        jsonWriter.WriteEndObject();
        // Utf8JsonWriter buffers its output; without this flush the stream could lack the final
        // bytes when it is read below.
        await jsonWriter.FlushAsync();

        string json = Encoding.UTF8.GetString(stream.ToArray());

        await blobBroker.CreateBlobAsync(json, BlobContentType.Json,
            AzureBlobHelper.GetBlobNameByDeviceAndTransactionData(deviceId, transaction.Id,
                transaction.EndDate), "transactions");
    }

    /// <summary>
    /// Returns a copy whose phases have MeterValues set to null. A null Phases list returns the
    /// input as is. A phase that is not a PhaseDefinition makes the cast throw
    /// InvalidCastException.
    /// </summary>
    public TransactionDefinition ToShortDefinition(TransactionDefinition transaction)
    {
        List<IPhaseDefinition> shortPhases = new();

        if (transaction.Phases == null)
            return transaction;

        foreach (IPhaseDefinition phase in transaction.Phases)
        {
            PhaseDefinition shortPhase = (PhaseDefinition)phase with { MeterValues = null };
            shortPhases.Add(shortPhase);
        }

        return transaction with { Phases = shortPhases };
    }

    /// <summary>
    /// Builds a per-event snapshot and carries dates forward from the previous snapshot of the same
    /// type. StartDate is this event's time on Started and is otherwise copied. PhaseStartDate
    /// resets to this event's time whenever the charging state differs from the previous one.
    /// Example: previous AC Charging with phase start 10:00, new AC Discharging event at 10:30
    /// gives phase start 10:30.
    /// </summary>
    public TransactionEventMeterData TransactionEventToTransactionEventMeterData(
        ISelmelixTransactionEventRequest request,
        TransactionEventMeterData? lastAcTransactionData,
        TransactionEventMeterData? lastDcTransactionData)
    {
        string id = request.TransactionData.Id;
        IReadOnlyList<IMeterValueType>? meters = request.MeterValues;
        TransactionType type = TransactionHelper.ConvertEvseToTransactionType(request.Evse);
        DateTimeOffset? startDate = null;
        DateTimeOffset? phaseStart = null;

        // Types other than AC and DC leave both dates null.
        switch (type)
        {
            case TransactionType.AC:
                startDate = request.EventType == TransactionEvent.Started
                                ? request.Timestamp
                                : lastAcTransactionData?.StartDate;

                // With no previous snapshot the left side is null, so any non-null charging state
                // starts a new phase here.
                phaseStart = lastAcTransactionData?.ChargingState != request.TransactionData.ChargingState
                                 ? request.Timestamp
                                 : lastAcTransactionData?.PhaseStartDate;
                break;

            case TransactionType.DC:
                startDate = request.EventType == TransactionEvent.Started
                                ? request.Timestamp
                                : lastDcTransactionData?.StartDate;

                phaseStart =
                    lastDcTransactionData?.ChargingState != request.TransactionData.ChargingState
                        ? request.Timestamp
                        : lastDcTransactionData?.PhaseStartDate;
                break;
        }

        return new TransactionEventMeterData(id, request.Timestamp, type,
            request.TransactionData.ChargingState, meters, phaseStart, startDate);
    }

    #endregion

    #region Private Members

    /// <summary>
    /// Started takes the first Started event and Ended takes the last Ended event; any other type
    /// returns MinValue at once. When no matching event exists, a warning is traced and the first
    /// or last event's timestamp is used instead.
    /// </summary>
    private static DateTimeOffset GetDateByEventType(string transactionId,
                                                     TransactionEvent eventType,
                                                     List<ISelmelixTransactionEventRequest>
                                                         transactionEventListInOrder)
    {
        if (!(eventType == TransactionEvent.Started || eventType == TransactionEvent.Ended))
            return DateTimeOffset.MinValue;

        ISelmelixTransactionEventRequest? firstOrDefault = eventType == TransactionEvent.Started
                                                            ? transactionEventListInOrder.Find(x =>
                                                                  x.EventType == eventType)
                                                            : transactionEventListInOrder
                                                               .FindLast(x => x.EventType ==
                                                                              eventType);

        if (firstOrDefault != null)
            return firstOrDefault.Timestamp;

        Telemetry.Telemetry.TrackTrace(
            Telemetry.Telemetry.FormatTrackTraceMessage(
                nameof(TransactionDataHandler),
                nameof(GetDateByEventType),
                transactionId.ToString(),
                $"The {transactionId} Event {eventType} does not contains TransactionEvent.Started."),
            TorrinixLogLevel.Warning);

        // ProcessTransactions passes a non-empty list, so from there the fallback always yields a
        // real timestamp.
        return eventType == TransactionEvent.Started
                   ? transactionEventListInOrder.FirstOrDefault()?.Timestamp ?? DateTimeOffset.MinValue
                   : transactionEventListInOrder.LastOrDefault()?.Timestamp ?? DateTimeOffset.MinValue;
    }

    private static StoppedReason GetStoppedReason(List<ISelmelixTransactionEventRequest>
                                                      transactionEventList)
    {
        // The last Ended event in list order supplies the reason; with none, Other is used.
        ISelmelixTransactionEventRequest? last =
            transactionEventList.FindLast(x => x.EventType == TransactionEvent.Ended);
        return last?.TransactionData.StoppedReason ?? StoppedReason.Other;
    }

    /// <summary>
    /// Walks the events in sequence order and closes a phase whenever the charging state changes.
    /// Example: Charging at 100, Charging at 200, Discharging at 300 gives phase 1 Charging from
    /// 100 to 300 and an open phase 2 Discharging starting at 300.
    /// </summary>
    private IEnumerable<PhaseDefinition> GetMeterValuesInPhase(
        List<ISelmelixTransactionEventRequest> filterListOrderBySeq)
    {
        if (!filterListOrderBySeq.Any())
            return new List<PhaseDefinition>(0);

        List<PhaseDefinition> phaseDefinitions = new();
        List<IMeterValueType> meterValues = new();

        DateTimeOffset endPhase = DateTimeOffset.MinValue;
        ISelmelixTransactionEventRequest? rq = filterListOrderBySeq[0];
        var phaseStartDate = rq.Timestamp;
        // The caller keeps only events with a charging state, so Value is present.
        var state = rq.TransactionData.ChargingState!.Value;
        var phaseId = 1;
        // Trigger reason and source of a phase come from the event that opens it.
        var phase = new PhaseDefinition(state, phaseStartDate.ToUnixTimeSeconds(),
            phaseId, phaseStartDate.ToUnixTimeSeconds(), null, null, null, null, null,
            rq.TriggerReason, rq.TriggerSource);


        StoppedReason?
            lastStoppedReason = null;

        foreach (ISelmelixTransactionEventRequest request in filterListOrderBySeq)
        {
            if (request.MeterValues != null)
            {
                // Readings are added before the state check, so a state-changing event's readings
                // close the old phase and are added again to the new one below.
                meterValues.AddRange(request.MeterValues.ToList());
            }

            // The first event always matches its own state and takes the else branch, setting the
            // first end time.
            if (state != request.TransactionData.ChargingState)
            {
                // The closing phase takes the stopped reason of the event that changed the state.
                phase = phase with
                {
                    StartDate = phaseStartDate.ToUnixTimeSeconds(),
                    EndDate = request.Timestamp.ToUnixTimeSeconds(),
                    MeterValues = meterValues,
                    StoppedReason = request.TransactionData.StoppedReason
                };

                phaseDefinitions.Add(phase);
                // A fresh list keeps the closed phase's readings separate from the next phase.
                meterValues = new List<IMeterValueType>();
                state = request.TransactionData.ChargingState!.Value;
                phaseStartDate = request.Timestamp;
                endPhase = request.Timestamp;
                // Clearing it keeps a stopped reason from the old phase off the new one.
                lastStoppedReason = null;
                if (request.MeterValues != null)
                {
                    meterValues.AddRange(request.MeterValues.ToList());
                }

                phaseId = phaseId + 1;

                phase = new PhaseDefinition(state, phaseStartDate.ToUnixTimeSeconds(), phaseId,
                    phaseStartDate.ToUnixTimeSeconds(), null, null, null, null, null,
                    request.TriggerReason, request.TriggerSource);
            }
            else
            {
                // Events that keep the same state move the phase end forward; a phase that ends on
                // a state change takes that change's timestamp instead.
                endPhase = request.Timestamp;
                lastStoppedReason = request.TransactionData.StoppedReason;
            }
        }

        // The last open phase is kept only if it gathered readings. If the final phase's events
        // all carried no meter values it is dropped, and if the phase opened on a state change
        // with no later event in the same state, it ends where it started.
        if (meterValues.Any())
        {
            phase = phase with
            {
                StartDate = phaseStartDate.ToUnixTimeSeconds(),
                EndDate = endPhase.ToUnixTimeSeconds(),
                MeterValues = meterValues,
                StoppedReason = lastStoppedReason
            };

            phaseDefinitions.Add(phase);
        }

        return phaseDefinitions;
    }

    #endregion
}

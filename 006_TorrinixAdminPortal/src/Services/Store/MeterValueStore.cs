/*
 * Keeps the latest meter data for each transaction type, AC and DC only, built from incoming
 * transaction events. After each processed event it raises OnMeterValueUpdated with the type.
 * InitializeMeterValue seeds an entry without raising the event.
 */
using Torrinix.AdminPortal.Services.Base;
using Torrinix.AdminPortal.Utils.Extensions;
using Torrinix.Actors.Devices.Selmelix;
using Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;
using System;
using System.Collections.Generic;

namespace Torrinix.AdminPortal.Services.Store;

public class MeterValueStore : IMeterValueStore, ISingletonService
{
    public event Action<TransactionType>? OnMeterValueUpdated;

    public void InitializeMeterValue(ITransactionEventMeterData latestAcMeterValue, TransactionType transactionType)
    {
        LatestTransactionByType[transactionType] = latestAcMeterValue;
    }

    public void ProcessTransactionEvent(ISelmelixTransactionEventRequest request)
    {
        var transactionType = request.Evse.ConvertEvseToTransactionType();
        // Events whose Evse maps to any other type are ignored. This also keeps the indexers below
        // on the two pre-seeded keys, since reading a missing key would throw
        // KeyNotFoundException.
        if (transactionType != TransactionType.AC && transactionType != TransactionType.DC)
        {
            return;
        }

        var transactionId = request.TransactionData.Id;
        var meterValues = request.MeterValues;
        var timeSpentCharging = request.TransactionData.TimeSpentCharging;

        DateTimeOffset? startDate = null;
        DateTimeOffset? phaseStartDate = null;

        // The transaction start comes from a Started event's timestamp; for any other event it is
        // carried over from the previous entry and stays null if no entry exists yet.
        if (request.EventType == TransactionEvent.Started)
        {
            startDate = request.Timestamp;
        }
        else
        {
            startDate = LatestTransactionByType[transactionType]?.StartDate;
        }

        // A phase starts when the charging state differs from the stored one, including when no
        // entry exists yet. For example, stored state A followed by an event with B sets the phase
        // start to this event's timestamp, and a second event with B keeps that start.
        if (LatestTransactionByType[transactionType]?.ChargingState != request.TransactionData.ChargingState)
        {
            phaseStartDate = request.Timestamp;
        }
        else
        {
            phaseStartDate = LatestTransactionByType[transactionType]?.PhaseStartDate;
        }

        LatestTransactionByType[transactionType] =
            new TransactionEventMeterData(transactionId, request.Timestamp, transactionType,
                request.TransactionData.ChargingState, meterValues, phaseStartDate, startDate);

        NotifyStateChanged(transactionType);
    }

    public Dictionary<TransactionType, ITransactionEventMeterData?> LatestTransactionByType { get; private set; } =
        new()
        {
            { TransactionType.AC, null },
            { TransactionType.DC, null }
        };

    private void NotifyStateChanged(TransactionType transactionType)
    {
        OnMeterValueUpdated?.Invoke(transactionType);
    }
}

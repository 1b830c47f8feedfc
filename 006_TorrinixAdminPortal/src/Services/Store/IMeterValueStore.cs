/*
 * Keeps the latest meter reading for each transaction type, fed by initial values and transaction
 * events.
 */
using Torrinix.Actors.Devices.Selmelix;
using Torrinix.AdminPortal.Services.Base;

namespace Torrinix.AdminPortal.Services.Store
{
    public interface IMeterValueStore : ISingletonService
    {
        /// <summary>
        /// Values are nullable, so check each one before use.
        /// </summary>
        Dictionary<TransactionType, ITransactionEventMeterData?> LatestTransactionByType { get; }

        /// <summary>
        /// Passes the transaction type whose reading changed.
        /// </summary>
        event Action<TransactionType>? OnMeterValueUpdated;

        void InitializeMeterValue(ITransactionEventMeterData? latestAcMeterValue, TransactionType aC);

        void ProcessTransactionEvent(ISelmelixTransactionEventRequest transactionInfo);
    }
}

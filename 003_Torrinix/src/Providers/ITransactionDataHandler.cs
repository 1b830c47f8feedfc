using Torrinix.Actors.Devices.Selmelix;

namespace Torrinix.Providers

{
    /// <summary>
    /// Builds, stores and reduces charging transaction documents from transaction events.
    /// </summary>
    public interface ITransactionDataHandler
    {
        /// <summary>
        /// Loads the stored transaction document for a device.
        /// </summary>
        Task<TransactionDefinition> GetTransactionDetailsAsync(Guid deviceId, string transactionId);

        /// <summary>
        /// Combines the events of one transaction into a single definition; the list is expected to
        /// hold events for this transaction id.
        /// </summary>
        TransactionDefinition ProcessTransactions(
            string transactionId,
            List<ISelmelixTransactionEventRequest> transactionEventList
        );

        /// <summary>
        /// Save the transaction data to blob storage
        /// </summary>
        Task StoreTransactionAsync(Guid deviceId, TransactionDefinition transaction);

        /// <summary>
        /// Convert Transaction document with details to transaction with no transaction event meter data collected.
        /// </summary>
        TransactionDefinition ToShortDefinition(TransactionDefinition transaction);

        /// <summary>
        /// Transform the raw Transaction event to TransactionEventMeterData.
        /// </summary>
        TransactionEventMeterData TransactionEventToTransactionEventMeterData(
            ISelmelixTransactionEventRequest request,
            TransactionEventMeterData lastAcTransactionData,
            TransactionEventMeterData lastDcTransactionData
        );
    }
}

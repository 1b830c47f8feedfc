/*
 * Holds optional transaction-query criteria: paging by size and continuation token, a start-date
 * range, a transaction type and a charging state.
 */
using System;
using Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

namespace Torrinix.Actors.Devices.Selmelix
{
    public class TransactionsFilter
    {
        /// <summary>
        /// PageSize is a non-nullable int, so it stays 0 here unless set by an object initializer.
        /// </summary>
        public TransactionsFilter()
        {
        }

        public TransactionsFilter(int? pageSize, string continuationToken = null, DateTimeOffset? fromDate = null, DateTimeOffset? toDate = null,
            TransactionType? transactionType = null,
            EvChargingState? chargingState = null)
        {
            // A null pageSize compares false and gives 50; 30 stays 30, 80 becomes 50.
            PageSize = pageSize <= 50 ? pageSize ?? 50 : 50;
            StartFromDate = fromDate;
            ContinuationToken = continuationToken;
            StartToDate = toDate;
            TransactionType = transactionType;
            ChargingState = chargingState;
        }

        public EvChargingState? ChargingState { get; init; }

        public string ContinuationToken { get; init; }

        public DateTimeOffset? StartFromDate { get; init; }

        public int PageSize { get; init; }

        public DateTimeOffset? StartToDate { get; init; }

        public TransactionType? TransactionType { get; init; }
    }
}

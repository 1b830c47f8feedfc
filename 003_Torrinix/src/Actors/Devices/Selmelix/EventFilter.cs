/*
 * Holds optional event-query criteria: matching values, source subsystem, date range, cleared
 * flag, and paging by size and continuation token.
 */
using System;
using System.Collections.Generic;

namespace Torrinix.Actors.Devices.Selmelix
{
    public class EventFilter
    {
        public EventFilter()
        {
        }

        /// <summary>
        /// A plain new EventFilter() binds to the parameterless constructor and leaves PageSize
        /// null; this one stores 50 only when pageSize is omitted, and keeps an explicit null or
        /// any number unchecked.
        /// </summary>
        public EventFilter(List<string> actualValue = null, string sourceSubsystem = null, DateTimeOffset? fromDate = null,
            DateTimeOffset? toDate = null, bool? isCleared = null, int? pageSize = 50, string continuationToken = null)
        {
            ActualValue = actualValue;
            SourceSubsystem = sourceSubsystem;
            FromDate = fromDate;
            ToDate = toDate;
            IsCleared = isCleared;
            PageSize = pageSize;
            ContinuationToken = continuationToken;
        }

        public List<string> ActualValue { get; init; }

        public string ContinuationToken { get; init; }

        public DateTimeOffset? FromDate { get; init; }

        public bool? IsCleared { get; init; }

        public int? PageSize { get; init; }

        public string SourceSubsystem { get; init; }

        public DateTimeOffset? ToDate { get; init; }
    }
}

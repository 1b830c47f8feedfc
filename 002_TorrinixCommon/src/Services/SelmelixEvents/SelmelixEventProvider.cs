/*
 * Reads one page of notify events from Azure Table storage through an injected broker and converts
 * each row to EventData. BuildFilter turns the EventFilter into an OData filter string, and the
 * incoming continuation token is split into partition and row keys to resume paging. The returned
 * page carries the broker's next token and page size, so callers pass that token back to get the
 * following page.
 */
using System.Text;
using Torrinix.Actors.Devices.Selmelix;
using Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;
using Torrinix.Common.Azure.Storage;
using Torrinix.Common.Services.SelmelixEvents.Tables;
using Torrinix.Graph.Responses;
using Torrinix.Providers;

namespace Torrinix.Common.Services.SelmelixEvents;

public class SelmelixEventProvider : ISelmelixEventProvider
{
    private readonly IHttpAzureTableBroker<NotifyEventTableEntity> httpAzureTableBroker;

    public SelmelixEventProvider(IHttpAzureTableBroker<NotifyEventTableEntity> httpAzureTableBroker)
    {
        this.httpAzureTableBroker = httpAzureTableBroker;
    }

    public async Task<PagedResult<IEventData>> GetEventsAsync(Uri endpoint, EventFilter eventFilter,
        CancellationToken cancellationToken = default)
    {
        StringBuilder filter = BuildFilter(eventFilter);

        List<IEventData> eventDataList = new();

        (string? pagingPartitionKey, string? pagingRowKey) =
            httpAzureTableBroker.GetTokensFromContinuationToken(eventFilter.ContinuationToken);

        // The filter, page size and resume keys go to the broker in one query, and the result's
        // continuation token marks where the next page starts.
        PagedResult<NotifyEventTableEntity> selmelixEventsTableEntities = await httpAzureTableBroker.GetByFilterAsync(
            endpoint, filter.ToString(), eventFilter.PageSize, pagingPartitionKey, pagingRowKey, cancellationToken);
        // Null results still produce a page, empty but carrying the broker's token.
        if (selmelixEventsTableEntities.Results is not null)
        {
            foreach (NotifyEventTableEntity selmelixEvent in selmelixEventsTableEntities.Results)
            {
                string actualValue = selmelixEvent.ActualValue;
                // Missing fields get defaults: Cleared becomes false, the EVSE id becomes -1, and
                // the timestamp becomes the current UTC time, so repeated reads of such a row can
                // differ. Trigger takes its type's default value.
                EventData eventData = new(actualValue, selmelixEvent.Cleared ?? false,
                    new Component(selmelixEvent.ComponentName ?? string.Empty,
                        new Evse(selmelixEvent.ComponentEvseId ?? -1, null)), selmelixEvent.EventId,
                    selmelixEvent.EventDataTimestamp ?? DateTimeOffset.UtcNow, selmelixEvent.Trigger.GetValueOrDefault(),
                    new Variable(selmelixEvent.VariableName ?? string.Empty, null), selmelixEvent.Cause,
                    selmelixEvent.TechCode);

                eventDataList.Add(eventData);
            }
        }


        return new PagedResult<IEventData>(eventDataList, selmelixEventsTableEntities.ContinuationToken,
            selmelixEventsTableEntities.PageSize);
    }

    private StringBuilder BuildFilter(EventFilter eventFilter)
    {
        StringBuilder filter = new();

        // The date range is applied to PartitionKey and always starts the filter, so every later
        // clause can begin with " and".
        filter.Append(AzureTableEntityHelper.BuildFilterByDateRange("PartitionKey",
            eventFilter.FromDate, eventFilter.ToDate));

        if (eventFilter.ActualValue?.Any() == true)
        {
            // Each requested value is matched against RowKey, and the matches are joined with or.
            // Single quotes are doubled as OData escaping requires. For values a and b this gives
            // "RowKey eq 'a' or RowKey eq 'b'" inside parentheses, and a null value becomes RowKey
            // eq ''.
            string actualValues =
                string.Join(" or ",
                    eventFilter.ActualValue.Select(x => $" RowKey eq '{x?.Replace("'", "''")}'"));

            filter.Append($" and ( {actualValues} )");
        }

        if (eventFilter.SourceSubsystem is not null)
        {
            // The subsystem's ToString text is compared with the stored ComponentName.
            filter.Append($" and ComponentName eq '{eventFilter.SourceSubsystem.ToString()?.Replace("'", "''")}'");
        }

        if (eventFilter.IsCleared.HasValue)
        {
            // bool.ToString gives "True" or "False", but OData boolean literals are lowercase.
            filter.Append($" and Cleared eq {eventFilter.IsCleared.Value.ToString().ToLower()}");
        }

        return filter;
    }
}

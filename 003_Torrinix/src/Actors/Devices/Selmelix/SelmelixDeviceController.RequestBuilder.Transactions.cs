/*
 * Builds and runs a paged query over transaction edges that belong to one Selmelix device,
 * narrowing it by end-date bounds, transaction type and charging state, and optionally trimming
 * the returned page in memory. The request record's ToString, PrintMembers, GetHashCode and Equals
 * overrides add no members of their own and defer to the base record. A separate builder keeps a
 * device id and graph client and hands both to each forecast-data request it creates.
 */
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using Torrinix.Actors.Configuration;
using Torrinix.Actors.Devices.Selmelix.Edges;
using Torrinix.Actors.Devices.Selmelix.Protocol;
using Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;
using Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Requests;
using Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Responses;
using Torrinix.Actors.Devices.Selmelix.Protocol.Requests;
using Torrinix.Actors.Devices.Selmelix.Protocol.Responses;
using Torrinix.Actors.Devices.Selmelix.Requests;
using Torrinix.Actors.Devices.Selmelix.Responses;
using Torrinix.Actors.HesApplications.Requests;
using Torrinix.Actors.HesApplications.Responses;
using Torrinix.Actors.Requests;
using Torrinix.Actors.Responses;
using Torrinix.Graph;
using Torrinix.Graph.Requests;
using Torrinix.Graph.Responses;
using Torrinix.Graph.Vertices;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix;

public sealed partial record SelmelixDeviceController : EdgeDeviceController, ISelmelixDevice
{
  public sealed partial record RequestBuilder : VertexRequestBuilder
  {
    public sealed partial record SelmelixDeviceRequest<T> : EdgeDeviceController.RequestBuilder.EntityRequest<T>
      where T : Vertex, ISelmelixDevice
    {
      /// <summary>
      /// The output is "SelmelixDeviceRequest { ... }". The space before the closing brace is added
      /// only when PrintMembers reports that it wrote something.
      /// </summary>
      public override string ToString()
      {
        var builder = new StringBuilder();
        builder.Append("SelmelixDeviceRequest");
        builder.Append(" { ");
        if (PrintMembers(builder))
        {
          builder.Append(' ');
        }
        builder.Append('}');
        return builder.ToString();
      }

      protected override bool PrintMembers(StringBuilder builder) =>
        base.PrintMembers(builder);

      public override int GetHashCode() => base.GetHashCode();

      /// <summary>
      /// A same-reference match returns true at once; otherwise base record equality decides.
      /// </summary>
      public bool Equals(SelmelixDeviceRequest<T>? other)
      {
        return (object)this == other || base.Equals(other);
      }

      /// <summary>
      /// This copy constructor is what `with` expressions on this record use.
      /// </summary>
      private SelmelixDeviceRequest(SelmelixDeviceRequest<T> original) : base(original) { }

      public async Task<PagedResult<TransactionDefinition>?> GetTransactions(TransactionsFilter filter, CancellationToken cancellationToken)
      {
        // Conditions below are appended in a fixed order, each joined with AND. The ORDER BY
        // clause must stay last, so any new condition belongs before it.
        StringBuilder sqlBuilder = new($"SELECT value c.definition FROM c where c.r = '{GraphTypeExtensions.DiscriminatorForType<Edges.Transaction>()}'");

        // The string enum converter makes the transaction type serialize as a quoted JSON string.
        // That quoted text is placed directly into the query as a literal.
        var options = new JsonSerializerOptions
        {
          PropertyNamingPolicy = JsonNamingPolicy.CamelCase,
        };
        options.Converters.Add(new JsonStringEnumConverter());

        // The IS_DEFINED check is added once when either bound is present. This drops documents
        // that lack an end property before any comparison runs.
        if (filter.StartFromDate != null || filter.StartToDate != null)
        {
          sqlBuilder.Append($" AND IS_DEFINED(c.definition[\"end\"])");

        }
        if (filter.StartFromDate != null)
        {
          // Bounds are converted to Unix seconds, and both are inclusive.
          sqlBuilder.AppendFormat($" AND c.definition[\"end\"] >= {filter.StartFromDate.Value.ToUnixTimeSeconds()}");
        }

        if (filter.StartToDate != null)
        {
          sqlBuilder.AppendFormat($" AND c.definition[\"end\"] <= {filter.StartToDate.Value.ToUnixTimeSeconds()}");
        }
        if (filter.TransactionType != null)
        {
          var serializedTransactionType = JsonSerializer.Serialize(filter.TransactionType.Value, options);
          sqlBuilder.AppendFormat($" AND c.definition.transactionType = {serializedTransactionType}");
        }

        // Charging and Supercharging share one state condition, and Discharging has its own. Any
        // other value, or null, adds no state condition.
        if (filter.ChargingState is EvChargingState.Charging or EvChargingState.Supercharging)
        {
          sqlBuilder.AppendFormat($" AND (c.definition.state = 2 OR c.definition.state = 3)");
        }
        else if (filter.ChargingState == EvChargingState.Discharging)
        {
          sqlBuilder.AppendFormat($" AND (c.definition.state = 1 OR c.definition.state = 3)");
        }

        sqlBuilder.AppendFormat($" ORDER BY c.rpk DESC");

        // The query is limited to this device's Id partition. The filter's page size and
        // continuation token are passed through, and each JSON element is wrapped in a
        // TransactionDefinition.
        var result = await TorrinixGraphClient.TorrinixGraph.ExecutePagedQueryAsync(
            GraphContainer.Edges,
            new QuerySpec(sqlBuilder.ToString()),
            partitionKey: Id.ToString(),
            pageSize: filter.PageSize,
            allocate: jsonElement => new TransactionDefinition(jsonElement),
            filter.ContinuationToken,
            cancellationToken: cancellationToken);

        // For Charging or Discharging, the page is filtered again in memory on its phases. The
        // original continuation token and page size are kept, so a page can hold fewer items than
        // its page size. A null result is returned unchanged.
        if (filter.ChargingState is EvChargingState.Charging or EvChargingState.Discharging)
        {
          if (result is not null)
            result = new PagedResult<TransactionDefinition>(result.Results.Where(x => !x.Phases.Any(x => x.ChargingState == filter.ChargingState)).ToList(), result.ContinuationToken, result.PageSize);
        }

        return result;
      }
    }
  }

  public sealed partial class SelmelixForecastDataRequestBuilder
  {
    /// <summary>
    /// These values are captured once and shared by every request that Request() creates.
    /// </summary>
    private readonly Guid id;
    private readonly TorrinixGraphClient torrinixGraphClient;

    internal SelmelixForecastDataRequestBuilder(Guid id, TorrinixGraphClient torrinixGraphClient)
    {
      this.id = id;
      this.torrinixGraphClient = torrinixGraphClient;
    }

    /// <summary>
    /// Each call returns a new request that uses GetSelmelixDevice as its allocator.
    /// </summary>
    public ForecastDataRequest<SelmelixDevice> Request() =>
        new ForecastDataRequest<SelmelixDevice>(id, torrinixGraphClient, SelmelixDeviceJsonSerializer.GetSelmelixDevice);
    public sealed partial record ForecastDataRequest<T> : EdgeDeviceController.RequestBuilder.EntityRequest<T>
        where T : Vertex, ISelmelixDevice
    {
      /// <summary>
      /// Equality is tied to this exact generic record type.
      /// </summary>
      protected override Type EqualityContract => typeof(ForecastDataRequest<T>);

      internal ForecastDataRequest(Guid id, TorrinixGraphClient torrinixGraphClient, ResourceAllocator<T> allocator) : base(id, torrinixGraphClient, allocator)
      {
      }
    }
  }
}

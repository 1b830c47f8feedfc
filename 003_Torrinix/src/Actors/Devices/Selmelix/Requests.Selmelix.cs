/*
 * Reads data for one Selmelix device, identified by Id: transactions, transaction event messages,
 * transaction details, the latest solar, EV-availability and load forecasts, events and energy
 * production. Some methods query the graph client's Edges or Messages store directly, with SQL
 * text built from Id and type discriminators. The details and forecast methods first send a
 * request message through the device controller with a role permission callback, and pass the
 * BooleanResponseMessage to EnsureSuccess before reading anything. Events and non-hourly energy
 * data are read through providers resolved from the context, given a storage location obtained
 * with read permission. Every method wraps its work in a telemetry operation that records any
 * exception and rethrows it.
 */
using System.Collections.Immutable;
using System.Text;
using Torrinix.Actors.Configuration;
using Torrinix.Actors.Devices.Selmelix.Edges;
using Torrinix.Actors.Devices.Selmelix.Protocol;
using Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;
using Torrinix.Actors.Devices.Selmelix.Protocol.Requests;
using Torrinix.Actors.Devices.Selmelix.Requests;
using Torrinix.Actors.Responses;
using Torrinix.Graph;
using Torrinix.Graph.Responses;
using Torrinix.Graph.Vertices;
using Torrinix.Providers;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix;

public sealed partial record SelmelixDeviceController
{
    public sealed partial record RequestBuilder
    {
        public sealed partial record SelmelixDeviceRequest<T> :
            EdgeDeviceController.RequestBuilder.EntityRequest<T> where T : Vertex, ISelmelixDevice
        {
            /// <summary>
            /// Returns a page of transactions from GetTransactions. When the filter asks for
            /// Charging, Discharging or Supercharging, each transaction is cut down to the phases
            /// that carry energy. For any other state the page comes back as is, with phases
            /// untouched.
            /// </summary>
            public async Task<PagedResult<TransactionDefinition>> GetPagedTransactionsAsync(
                TransactionsFilter filter,
                CancellationToken cancellationToken = default)
            {
                // The operation is disposed when the method ends, and the catch block records the
                // exception on it before the bare throw rethrows with the original stack trace.
                using var operation = Telemetry.Telemetry.TrackOperation<TorrinixGraph>();
                try
                {
                    var result = await GetTransactions(filter, cancellationToken).ConfigureAwait(false);

                    // Only these three states trigger phase filtering, and any other value falls
                    // through to the unchanged result.
                    if (filter.ChargingState is EvChargingState.Charging or EvChargingState.Discharging or EvChargingState.Supercharging)
                    {
                        var filteredResults = new List<TransactionDefinition>();
                        foreach (var transaction in result.Results)
                        {
                            // A null Phases gives null here, which fails the Count check below and
                            // drops the transaction. The `is > 0` pattern drops phases with zero
                            // or negative energy, and null energy too if EnergyWh is nullable.
                            // Example: phases (PhaseId 1, 0 Wh), (2, 120 Wh), (3, 40 Wh) become
                            // [3, 2] in that order.
                            var filteredPhases = transaction.Phases?
                                .Where(p => p.EnergyWh is > 0)
                                .OrderByDescending(p => p.PhaseId)
                                .ToList();

                            // Only include transactions that have actual power phases
                            if (filteredPhases is { Count: > 0 })
                            {
                                // `with` makes a copy, so the transactions in the original result
                                // keep their full phase lists.
                                var filteredTransaction = transaction with { Phases = filteredPhases };
                                filteredResults.Add(filteredTransaction);
                            }
                        }

                        // The continuation token is reused from the unfiltered query, so a page
                        // can hold fewer items than GetTransactions returned, even zero, while
                        // more pages still follow. Callers should page on the token, not on the
                        // item count.
                        return new PagedResult<TransactionDefinition>(filteredResults, result.ContinuationToken);
                    }

                    return result;
                }
                catch (Exception ex)
                {
                    operation.TrackException(ex);
                    throw;
                }
            }

            /// <summary>
            /// Reads every transaction edge for this device into a set, with no paging or
            /// filtering. The ImmutableHashSet builder drops any definition equal to one already
            /// added.
            /// </summary>
            public async Task<ImmutableHashSet<ITransactionDefinition>>
                GetTransactionsAsync(CancellationToken cancellationToken = default)
            {
                using var operation = Telemetry.Telemetry.TrackOperation<TorrinixGraph>();
                var result = ImmutableHashSet<ITransactionDefinition>.Empty.ToBuilder();
                try
                {
                    // Selects documents whose t is 'Out' and whose r equals the discriminator of
                    // Edges.Transaction, so other edge kinds stored alongside are excluded.
                    var sqlQuery = new StringBuilder("SELECT * FROM c WHERE c.t = 'Out'");
                    sqlQuery.AppendFormat(" AND c.r='{0}'", typeof(Edges.Transaction).DiscriminatorForType());

                    // The device Id is passed as a string along with the query, and GetTransaction
                    // is the deserializer applied to each returned document.
                    var transactions =
                        await TorrinixGraphClient.Edges.ExecuteQueryAsync<Edges.Transaction>(new QuerySpec(sqlQuery.ToString()), Id.ToString(),
                                Edges.TransactionJsonSerializer.GetTransaction, null, cancellationToken)
                            .ConfigureAwait(false);

                    foreach (var transaction in transactions)
                    {
                        result.Add(transaction.Definition);
                    }

                    // Returns an empty set when no edges match.
                    return result.ToImmutable();
                }
                catch (Exception ex)
                {
                    operation.TrackException(ex);
                    throw;
                }
            }

            /// <summary>
            /// Fetches the stored transaction event request messages for this device whose
            /// request.transactionData.id matches transactionId, and returns their Request payloads
            /// as a set.
            /// </summary>
            public async Task<ImmutableHashSet<ISelmelixTransactionEventRequest>> GetTransactionsFromMessagesAsync(
                string transactionId,
                CancellationToken cancellationToken = default)
            {
                using var operation = Telemetry.Telemetry.TrackOperation<TorrinixGraph>();
                var transactionList = ImmutableHashSet<ISelmelixTransactionEventRequest>.Empty.ToBuilder();
                try
                {
                    // Backslashes are doubled before quotes are escaped, because the reverse order
                    // would also double the backslash just added for each quote. Example: a\b'c
                    // becomes a\\b\'c. A null transactionId stays null and interpolates as an
                    // empty literal ''.
                    var escapedTransactionId = transactionId?.Replace("\\", "\\\\").Replace("'", "\\'");
                    var sqlQuery = new StringBuilder("SELECT * FROM c");
                    // _aid limits results to this device, and _t limits them to the transaction
                    // event message type.
                    sqlQuery.Append($" WHERE c._aid = '{Id}'");
                    sqlQuery.Append($" AND c._t = '{typeof(SelmelixTransactionEventRequestMessage).DiscriminatorForType()}'");
                    sqlQuery.Append($" AND c.request.transactionData.id = '{escapedTransactionId}'");

                    var transactions = await TorrinixGraphClient.Messages
                        .ExecuteQueryAsync<SelmelixTransactionEventRequestMessage>(
                            new QuerySpec(sqlQuery.ToString()), Id.ToString(), SelmelixTransactionEventRequestMessageJsonSerializer.GetSelmelixTransactionEventRequestMessage)
                        .ConfigureAwait(false);

                    foreach (var transaction in transactions)
                    {
                        // Only the Request of each message is kept, and requests that are equal
                        // collapse into one set entry.
                        transactionList.Add(transaction.Request);
                    }

                    return transactionList.ToImmutable();
                }
                catch (Exception ex)
                {
                    operation.TrackException(ex);
                    throw;
                }
            }

            /// <summary>
            /// Sends a get-transactions request through the device controller, checked by
            /// OnGetTransactionsCheckRolePermissionsAsync. Only after EnsureSuccess returns does it
            /// read the details for transactionId from ITransactionDataHandler.
            /// </summary>
            public async Task<TransactionDefinition>
                GetTransactionDetailsAsync(string transactionId, CancellationToken cancellationToken = default)
            {
                // This telemetry operation is typed to SelmelixDeviceController, while the other
                // methods here use TorrinixGraph.
                using var operation = Telemetry.Telemetry.TrackOperation<SelmelixDeviceController>();
                try
                {
                    // await using disposes the controller asynchronously when the method exits,
                    // after the data lookup, and also when an exception is thrown.
                    await using var controller = await CollectionRequest.SafeGetControllerAsync<SelmelixDeviceController>(GetControllerAsync);
                    var transactionRequest = new SelmelixGetTransactionsRequestMessage(
                        controller.Context.ConnectedResponse,
                        Id,
                        new SelmelixGetTransactionsRequest());

                    (await controller.HandleRequestAsync<SelmelixGetTransactionsRequestMessage, BooleanResponseMessage>(
                        transactionRequest,
                        controller.OnGetTransactionsCheckRolePermissionsAsync,
                        BooleanResponseMessage.ForException, cancellationToken).ConfigureAwait(false)).EnsureSuccess();

                    // The handler is resolved from the context services, and the returned
                    // transaction is whatever it produces for this device Id and transactionId.
                    var transactionData = TorrinixGraphClient.TorrinixContext.GetRequiredService<ITransactionDataHandler>();
                    var transaction = await transactionData.GetTransactionDetailsAsync(Id, transactionId);

                    return transaction;
                }
                catch (Exception ex)
                {
                    operation.TrackException(ex);
                    throw;
                }
            }

            /// <summary>
            /// Sends a forecast request through the controller, then returns the newest stored
            /// solar forecast result message for this device as a SolarForecastModel.
            /// </summary>
            public async Task<ISolarForecastModel> GetSolarForecastAsync(
                CancellationToken cancellationToken = default)
            {
                using var operation = Telemetry.Telemetry.TrackOperation<TorrinixGraph>();
                try
                {
                    // The three forecast methods send the same SelmelixGetForecastRequestMessage
                    // with the same permission callback. Only the result message type read
                    // afterwards differs.
                    await using var controller = await CollectionRequest.SafeGetControllerAsync<SelmelixDeviceController>(GetControllerAsync);
                    var forecastRequest = new SelmelixGetForecastRequestMessage(
                        controller.Context.ConnectedResponse,
                        Id,
                        new SelmelixGetForecastRequest());

                    (await controller.HandleRequestAsync<SelmelixGetForecastRequestMessage, BooleanResponseMessage>(
                        forecastRequest,
                        controller.OnGetForecastCheckRolePermissionsAsync,
                        BooleanResponseMessage.ForException, cancellationToken).ConfigureAwait(false)).EnsureSuccess();

                    // TOP 1 with ORDER BY c._ts DESC picks the document with the largest _ts. The
                    // query runs straight after the request is handled, with no wait, so it
                    // returns whatever matching message is newest at that moment.
                    var sqlQuery = new StringBuilder("SELECT TOP 1 * FROM c");
                    sqlQuery.Append($" WHERE c._aid = '{Id}'");
                    sqlQuery.Append($" AND c._t = '{typeof(SelmelixSolarForecastResultRequestMessage).DiscriminatorForType()}'");
                    sqlQuery.Append(" ORDER BY c._ts DESC");

                    var forecastResult =
                        (await TorrinixGraphClient.Messages.ExecuteQueryAsync<SelmelixSolarForecastResultRequestMessage>(
                            new QuerySpec(sqlQuery.ToString()), Id.ToString(), SelmelixSolarForecastResultRequestMessageJsonSerializer.GetSelmelixSolarForecastResultRequestMessage).ConfigureAwait(false)).FirstOrDefault();

                    // When no result message of this type is stored for the device, the method
                    // returns a null model, and callers must handle that.
                    if (forecastResult == null)
                    {
                        return null;
                    }

                    // Create SolarForecastModel from the request
                    return new SolarForecastModel(forecastResult.Request.Forecast, forecastResult.Request.Timestamp);
                }
                catch (Exception ex)
                {
                    operation.TrackException(ex);
                    throw;
                }
            }

            /// <summary>
            /// Same flow as the solar forecast, but it reads the newest EV availability forecast
            /// result message and wraps it in an EvAvailabilityForecastModel, or returns null when
            /// none is stored.
            /// </summary>
            public async Task<IEvAvailabilityForecastModel> GetEvAvailabilityForecastAsync(
                CancellationToken cancellationToken = default)
            {
                using var operation = Telemetry.Telemetry.TrackOperation<TorrinixGraph>();
                try
                {
                    await using var controller = await CollectionRequest.SafeGetControllerAsync<SelmelixDeviceController>(GetControllerAsync);
                    var forecastRequest = new SelmelixGetForecastRequestMessage(
                        controller.Context.ConnectedResponse,
                        Id,
                        new SelmelixGetForecastRequest());

                    (await controller.HandleRequestAsync<SelmelixGetForecastRequestMessage, BooleanResponseMessage>(
                        forecastRequest,
                        controller.OnGetForecastCheckRolePermissionsAsync,
                        BooleanResponseMessage.ForException, cancellationToken).ConfigureAwait(false)).EnsureSuccess();

                    var sqlQuery = new StringBuilder("SELECT TOP 1 * FROM c");
                    sqlQuery.Append($" WHERE c._aid = '{Id}'");
                    // This discriminator is the only thing separating the EV availability query
                    // from the other two forecast queries.
                    sqlQuery.Append(
                        $" AND c._t = '{typeof(SelmelixEvAvailabilityForecastResultRequestMessage).DiscriminatorForType()}'");
                    sqlQuery.Append(" ORDER BY c._ts DESC");

                    var forecastResult =
                        (await TorrinixGraphClient.Messages
                            .ExecuteQueryAsync<SelmelixEvAvailabilityForecastResultRequestMessage>(
                                new QuerySpec(sqlQuery.ToString()), Id.ToString(), SelmelixEvAvailabilityForecastResultRequestMessageJsonSerializer.GetSelmelixEvAvailabilityForecastResultRequestMessage).ConfigureAwait(false)).FirstOrDefault();

                    if (forecastResult == null)
                    {
                        return null;
                    }

                    // Create EvAvailabilityForecastModel from the request
                    return new EvAvailabilityForecastModel(forecastResult.Request.Forecast, forecastResult.Request.Timestamp);
                }
                catch (Exception ex)
                {
                    operation.TrackException(ex);
                    throw;
                }
            }

            /// <summary>
            /// Same flow as the solar forecast, but it reads the newest load forecast result
            /// message and wraps it in a LoadForecastModel, or returns null when none is stored.
            /// </summary>
            public async Task<ILoadForecastModel> GetLoadForecastAsync(
                CancellationToken cancellationToken = default)
            {
                using var operation = Telemetry.Telemetry.TrackOperation<TorrinixGraph>();
                try
                {
                    await using var controller = await CollectionRequest.SafeGetControllerAsync<SelmelixDeviceController>(GetControllerAsync);
                    var forecastRequest = new SelmelixGetForecastRequestMessage(
                        controller.Context.ConnectedResponse,
                        Id,
                        new SelmelixGetForecastRequest());

                    (await controller.HandleRequestAsync<SelmelixGetForecastRequestMessage, BooleanResponseMessage>(
                        forecastRequest,
                        controller.OnGetForecastCheckRolePermissionsAsync,
                        BooleanResponseMessage.ForException, cancellationToken).ConfigureAwait(false)).EnsureSuccess();

                    var sqlQuery = new StringBuilder("SELECT TOP 1 * FROM c");
                    sqlQuery.Append($" WHERE c._aid = '{Id}'");
                    // Selects load forecast result messages by their type discriminator.
                    sqlQuery.Append($" AND c._t = '{typeof(SelmelixLoadForecastResultRequestMessage).DiscriminatorForType()}'");
                    sqlQuery.Append(" ORDER BY c._ts DESC");

                    var forecastResult =
                        (await TorrinixGraphClient.Messages.ExecuteQueryAsync<SelmelixLoadForecastResultRequestMessage>(
                            new QuerySpec(sqlQuery.ToString()), Id.ToString(), SelmelixLoadForecastResultRequestMessageJsonSerializer.GetSelmelixLoadForecastResultRequestMessage).ConfigureAwait(false)).FirstOrDefault();

                    if (forecastResult == null)
                    {
                        return null;
                    }

                    // Create LoadForecastModel from the request
                    return new LoadForecastModel(forecastResult.Request.Forecast, forecastResult.Request.Timestamp);
                }
                catch (Exception ex)
                {
                    operation.TrackException(ex);
                    throw;
                }
            }

            /// <summary>
            /// Gets a read-permission location for the device's Events data through a new request
            /// on the graph client for the same Id. It then lets the ISelmelixEventProvider read
            /// and page events from that location using filter.
            /// </summary>
            public async Task<PagedResult<IEventData>> GetEventsAsync(
                EventFilter filter,
                CancellationToken cancellationToken = default)
            {
                // Unlike most methods here, this operation is tagged with the device Id.
                using var operation = Telemetry.Telemetry.TrackOperation<TorrinixGraph>(Id);
                try
                {
                    var selmelixEventLocation = await TorrinixGraphClient.Devices.Selmelix[Id]
                        .Request()
                        .GetSelmelixDataLocationAsync(SelmelixDataType.Events, SelmelixStoragePermissions.Read,
                            cancellationToken: cancellationToken).ConfigureAwait(false);

                    var eventProvider = TorrinixGraphClient.TorrinixContext.GetRequiredService<ISelmelixEventProvider>();
                    return await eventProvider.GetEventsAsync(selmelixEventLocation, filter, cancellationToken);
                }
                catch (Exception ex)
                {
                    operation.TrackException(ex);
                    throw;
                }
            }

            /// <summary>
            /// Returns energy production points from one of three sources: the mock provider when
            /// the device has UseMockData set, interval telemetry for Hourly, or the Analytics data
            /// location for any other interval.
            /// </summary>
            public async Task<IEnumerable<IEnergyProductionDataPoint>> GetEnergyProductionDataAsync(
                IEnergyProductionFilter energyProductionFilter,
                CancellationToken cancellationToken = default)
            {
                using var operation = Telemetry.Telemetry.TrackOperation<TorrinixGraph>();
                try
                {
                    // The device is loaded first because both the time zone and the mock flag come
                    // from it.
                    var device = await TorrinixGraphClient.Devices.Selmelix[Id]
                        .Request()
                        .GetAsync(cancellationToken: cancellationToken)
                        .ConfigureAwait(false);

                    // Get device timezone, default to Eastern Time
                    var deviceTimeZone = "America/Toronto";
                    // The default time zone stays in use when the configuration is not a
                    // SelmelixDeviceConfiguration or when its TimeZone is null.
                    if (device.Configuration is SelmelixDeviceConfiguration selmelixConfig)
                    {
                        deviceTimeZone = selmelixConfig.TimeZone ?? deviceTimeZone;
                    }

                    // The mock flag is checked before the interval, so a mock device never reaches
                    // telemetry or analytics for any interval. The mock call is given null in
                    // place of a data location.
                    if (device is { UseMockData: true })
                    {
                        var mockProvider = TorrinixGraphClient.TorrinixContext.GetRequiredService<IMockSelmelixAnalysisDataProvider>();
                        return await mockProvider.GetEnergyProductionAsync(Id, null, energyProductionFilter, deviceTimeZone, cancellationToken);
                    }

                    var provider = TorrinixGraphClient.TorrinixContext.GetRequiredService<ISelmelixAnalysisDataProvider>();
                    // Hourly data is computed from interval telemetry, so the analytics
                    // location is never requested on this path.
                    if (energyProductionFilter.Interval is EnergyDataInterval.Hourly)
                    {
                        // GetDeviceTelemetryInIntervalAsync returns its own from and to dates, and
                        // those replace the filter's dates in the conversion, so the range used
                        // may differ from the one requested.
                        var (fromDateCalculated, toDateCalculated, deviceIntervalTelemetries) =
                            await GetDeviceTelemetryInIntervalAsync(energyProductionFilter.FromDate,
                                energyProductionFilter.ToDate, cancellationToken);

                        return provider.DeviceIntervalTelemetryToEnergyProduction(
                            deviceIntervalTelemetries,
                            fromDateCalculated,
                            toDateCalculated,
                            deviceTimeZone,
                            energyProductionFilter.Interval,
                            cancellationToken: cancellationToken);
                    }

                    // Non-hourly intervals need the Analytics location with read permission, which
                    // is passed to the provider together with the unchanged filter.
                    var selmelixAnalysisLocation = await TorrinixGraphClient.Devices.Selmelix[Id]
                        .Request()
                        .GetSelmelixDataLocationAsync(SelmelixDataType.Analytics, SelmelixStoragePermissions.Read,
                            cancellationToken: cancellationToken)
                        .ConfigureAwait(false);

                    return await provider.GetEnergyProductionAsync(Id, selmelixAnalysisLocation, energyProductionFilter, deviceTimeZone, cancellationToken);
                }
                catch (Exception ex)
                {
                    operation.TrackException(ex);
                    throw;
                }
            }
        }
    }
}

/*
 * Manages the child devices, transaction edges and configuration edge attached to a Selmelix
 * device in the graph, and passes control, grid, digital-twin, HES application and schedule
 * requests downstream. AddDeviceAsync writes a pair of edges linking a new transformer or solar
 * panel to this controller and then creates its vertex. Removal finds that edge pair by querying
 * from each side, removes it, and only then deletes the vertex. Transactions and the single device
 * configuration are kept as edges queried under this controller's Id. Every handler records
 * failures on a telemetry operation and returns an exception response instead of throwing.
 */
using Torrinix.Actors.Configuration;
using Torrinix.Actors.Devices.Selmelix.Edges;
using Torrinix.Actors.Devices.Selmelix.Protocol.Requests;
using Torrinix.Actors.Devices.Selmelix.Protocol.Responses;
using Torrinix.Actors.Responses;
using Torrinix.Graph;
using Torrinix.Messaging;
using Torrinix.Telemetry;
using System.Collections.Concurrent;
using Torrinix.Actors.Devices.Transformer;
using Torrinix.Actors.Devices.SolarPanels;
using Torrinix.Actors.Devices.Selmelix.Requests;
using Torrinix.Actors.Devices.Edges;
using Torrinix.Actors.Devices.Requests;
using Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Requests;
using Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.Responses;
using Torrinix.Actors.Devices.Selmelix.Responses;


namespace Torrinix.Actors.Devices.Selmelix;

public sealed partial record SelmelixDeviceController : EdgeDeviceController, ISelmelixDevice
{
    /// <summary>
    /// Adds a transformer as a child device of this controller. It builds the Transformer with this
    /// controller's Name and the context AccountId, then hands it to AddDeviceAsync, which writes
    /// the edges and creates the vertex.
    /// </summary>
    private async ValueTask<AddEdgeDeviceResponseMessage> OnAddTransformerAsync(AddTransformerRequestMessage message, CancellationToken cancellationToken)
    {
        using var operation = Telemetry.Telemetry.TrackOperation<SelmelixDeviceController>();

        try
        {
            var request = message.Request;

            // The configuration's Id is used when present, otherwise a new Guid. If Configuration
            // is null, the null-conditional yields null and a fresh Guid is chosen, so the device
            // always gets an id.
            var deviceId = request.Configuration?.Id != null ? request.Configuration.Id : Guid.NewGuid();

            var device = new Transformer.Transformer(deviceId, Name, TorrinixGraphClient.TorrinixContext.AccountId, request.Configuration);

            // The vertex returned by CreateAsync is placed in the response as-is.
            var response = await AddDeviceAsync(device, cancellationToken);

            return new AddEdgeDeviceResponseMessage(message, response);
        }
        catch (Exception ex)
        {
            operation.TrackException(ex);
            return AddEdgeDeviceResponseMessage.ForException(message, RequestException.FromException(ex));
        }
    }

    /// <summary>
    /// Same flow as adding a transformer, except that a SolarPanel is built from the request
    /// configuration.
    /// </summary>
    private async ValueTask<AddEdgeDeviceResponseMessage> OnAddSolarPanelAsync(AddSolarPanelRequestMessage message, CancellationToken cancellationToken)
    {
        using var operation = Telemetry.Telemetry.TrackOperation<SelmelixDeviceController>();

        try
        {
            var request = message.Request;

            // With no configuration or no configured Id, a new Guid identifies the panel.
            var deviceId = request.Configuration?.Id != null ? request.Configuration.Id : Guid.NewGuid();

            var device = new SolarPanel(deviceId, Name, TorrinixGraphClient.TorrinixContext.AccountId, request.Configuration);

            var response = await AddDeviceAsync(device, cancellationToken);

            return new AddEdgeDeviceResponseMessage(message, response);
        }
        catch (Exception ex)
        {
            operation.TrackException(ex);
            return AddEdgeDeviceResponseMessage.ForException(message, RequestException.FromException(ex));
        }
    }

    /// <summary>
    /// Returns true for every get request without reading the message or the token.
    /// </summary>
    private async ValueTask<BooleanResponseMessage> OnGetCheckRolePermissionsAsync(SelmelixGetRequestMessage message, CancellationToken cancellationToken)
    {
        return await Task.FromResult(new BooleanResponseMessage(message, true));
    }


    /// <summary>
    /// Shared by both add handlers. It first adds a SelmelixDevice edge and a Device edge together,
    /// then creates the device vertex and returns what was created. Exceptions are not caught here;
    /// they reach the calling handler's catch.
    /// </summary>
    private async Task<EdgeDevice> AddDeviceAsync(EdgeDevice device, CancellationToken cancellationToken)
    {

        // The SelmelixDevice edge gets a new Guid, this controller's Type, the child's Id and this
        // controller's Id.
        var selmelixDevice = new Devices.Edges.SelmelixDevice(Guid.NewGuid(), Type, device.Id, Id);

        // The Device edge carries a UTC timestamp, the SelmelixDevice edge's Id, and the child's
        // Type and Id, which ties the two edges of the pair together. The braces that follow only
        // form a block.
        Device deviceEdge = new Device(DateTimeOffset.UtcNow, selmelixDevice.Id, device.Type, device.Id, Id);
        {
            await TorrinixGraphClient.Edges.AddAsync(deviceEdge, selmelixDevice, cancellationToken).ConfigureAwait(false);
        }

        var added = await TorrinixGraphClient.VertexContainer.CreateAsync(device, cancellationToken);

        return added;
    }

    /// <summary>
    /// Removes a child device in the reverse order of AddDeviceAsync: the edge pair is removed
    /// first, then the device vertex.
    /// </summary>
    private async ValueTask<BooleanResponseMessage> OnRemoveEdgeDeviceAsync(Sites.Requests.RemoveEdgeDeviceRequestMessage message, CancellationToken cancellationToken)
    {
        using var operation = Telemetry.Telemetry.TrackOperation<SelmelixDeviceController>();

        try
        {
            var deviceId = message.Request.DeviceId;


            // Finds Device edges whose rid is the child's id, querying under this controller's Id.
            var query = new QuerySpec("SELECT * FROM c WHERE c.rid = @deviceId", new QuerySpecParameter("@deviceId", deviceId.ToString()));

            var outEdge = await TorrinixGraphClient.Edges.ExecuteQueryAsync<Device>(query, Id.ToString(), DeviceJsonSerializer.GetDevice);


            // The mirror query finds SelmelixDevice edges whose rid is this controller's Id,
            // querying under the child's id.
            var query1 = new QuerySpec("SELECT * FROM c WHERE c.rid = @deviceId", new QuerySpecParameter("@deviceId", Id.ToString()));
            var edges = await TorrinixGraphClient.Edges.ExecuteQueryAsync<Devices.Edges.SelmelixDevice>(query1, deviceId.ToString(), Devices.Edges.SelmelixDeviceJsonSerializer.GetSelmelixDevice);

            // Only the first match of each query is removed. If either query returns nothing,
            // First() throws, and the catch returns an exception response before the vertex is
            // touched.
            await TorrinixGraphClient.Edges.RemoveAsync(outEdge.First(), edges.First(), cancellationToken).ConfigureAwait(false);

            // The vertex is fetched after its edges are gone and is then removed through
            // TorrinixGraph rather than VertexContainer.
            var dervice = await TorrinixGraphClient.VertexContainer.GetVertexAsync<EdgeDevice>(deviceId, cancellationToken).ConfigureAwait(false);

            await this.TorrinixGraphClient.TorrinixGraph.RemoveVertexAsync(dervice, cancellationToken);

            var response = new BooleanResponseMessage(message, true);

            return response;
        }
        catch (Exception ex)
        {
            operation.TrackException(ex);
            return BooleanResponseMessage.ForException(message, RequestException.FromException(ex));
        }
    }

    /// <summary>
    /// Along with the delete, get and log checks below, returns true for any activity-log message
    /// without inspection.
    /// </summary>
    private async ValueTask<BooleanResponseMessage> OnSelmelixActivityAddCheckRolePermissionsAsync(SelmelixActivityLogAddRequestMessage message, CancellationToken cancellationToken)
    {
        return await Task.FromResult(new BooleanResponseMessage(message, true));
    }

    private async ValueTask<BooleanResponseMessage> OnSelmelixActivityDeleteCheckRolePermissionsAsync(SelmelixActivityLogDeleteRequestMessage message, CancellationToken cancellationToken)
    {
        return await Task.FromResult(new BooleanResponseMessage(message, true));
    }

    private async ValueTask<BooleanResponseMessage> OnSelmelixActivityGetCheckRolePermissionsAsync(SelmelixActivityLogGetRequestMessage message, CancellationToken cancellationToken)
    {
        return await Task.FromResult(new BooleanResponseMessage(message, true));
    }

    private async ValueTask<BooleanResponseMessage> OnSelmelixGetLogCheckRolePermissionsAsync(SelmelixGetLogRequestMessage message, CancellationToken cancellationToken)
    {
        return await Task.FromResult(new BooleanResponseMessage(message, true));
    }

    /// <summary>
    /// Records a transaction as an edge from this controller. Its name is the request's StartDate
    /// text, a slash, then TransactionType, with Guid.Empty and this Id in the remaining positions.
    /// </summary>
    private async ValueTask<BooleanResponseMessage> OnAddTransactionAsync(AddTransactionRequestMessage message, CancellationToken cancellationToken)
    {
        using var operation = Telemetry.Telemetry.TrackOperation<SelmelixDeviceController>();

        try
        {
            var data = message.Request;

            var transDefinition = new Transaction(data, Guid.NewGuid(), $"{message.Request.StartDate.ToString()}/{message.Request.TransactionType}", Guid.Empty, Id);


            // The Boolean from AddAsync is returned as-is, so a false result comes back as a
            // normal response rather than an exception response.
            var result = await TorrinixGraphClient.Edges.AddAsync<Transaction>(transDefinition, cancellationToken).ConfigureAwait(false);

            return new BooleanResponseMessage(message, result);
        }
        catch (Exception ex)
        {
            operation.TrackException(ex);
            return BooleanResponseMessage.ForException(message, RequestException.FromException(ex));
        }
    }

    /// <summary>
    /// Deletes every outgoing Transaction edge whose definition id matches the request id.
    /// </summary>
    private async ValueTask<BooleanResponseMessage> OnRemoveTransactionAsync(RemoveTransactionRequestMessage message, CancellationToken cancellationToken)
    {
        using var operation = Telemetry.Telemetry.TrackOperation<TorrinixGraph>();

        try
        {
            // The edge type comes from the Transaction discriminator. Both values are passed as
            // query parameters.
            var query = new QuerySpec("SELECT * FROM c WHERE c.t = 'Out' AND c.r = @transactionType AND c.definition.id = @transactionId ", new QuerySpecParameter("@transactionType", GraphTypeExtensions.DiscriminatorForType<Transaction>()), new QuerySpecParameter("@transactionId", message.Request.Id));

            var outEdge = await this.TorrinixGraphClient.Edges.ExecuteQueryAsync<Transaction>(query, Id.ToString(), TransactionJsonSerializer.GetTransaction, cancellationToken: cancellationToken).ConfigureAwait(false);

            // All removals run concurrently. With no matches, WhenAll completes at once and the
            // response is still true. If one removal fails, the awaited WhenAll throws and the
            // catch responds, though other removals may already have completed.
            await Task.WhenAll(outEdge.Select(x => {
                    return this.TorrinixGraphClient.Edges.RemoveAsync(x, cancellationToken);
             }));

            return new BooleanResponseMessage(message, true);
        }
        catch (Exception ex)
        {
            operation.TrackException(ex);
            return BooleanResponseMessage.ForException(message, RequestException.FromException(ex));
        }
    }

    /// <summary>
    /// Upserts the device configuration edge. If no DeviceConfiguration edge exists, one is
    /// created. Otherwise the first one found has its Configuration replaced.
    /// </summary>
    private async ValueTask<BooleanResponseMessage> OnSetConfigurationAsync(SetConfigurationRequestMessage message, CancellationToken cancellationToken)
    {
        using var operation = Telemetry.Telemetry.TrackOperation<SelmelixDeviceController>();

        try
        {
            var queryText = new System.Text.StringBuilder("SELECT * FROM c WHERE c.t = 'Out'");

            // The discriminator text is appended straight into the query string, so this query has
            // no parameters.
            queryText.AppendFormat(" AND c.r='{0}'", GraphTypeExtensions.DiscriminatorForType<DeviceConfiguration>());

            var query = new QuerySpec(queryText.ToString());

            var edges = await TorrinixGraphClient.Edges.ExecuteQueryAsync<DeviceConfiguration>(query, Id.ToString(), DeviceConfigurationJsonSerializer.GetDeviceConfiguration, cancellationToken: cancellationToken).ConfigureAwait(false);

            var edge = edges.FirstOrDefault();

            if (edge == null)
            {
                // A new edge gets a fresh Guid, this Id as a string, Guid.Empty, this Id and the
                // request.
                var configurationEdge = new DeviceConfiguration(Guid.NewGuid(), Id.ToString(), Guid.Empty, Id, message.Request);

                await TorrinixGraphClient.Edges.AddAsync<DeviceConfiguration>(configurationEdge, cancellationToken).ConfigureAwait(false);
            }
            else
            {
                // The record with-expression copies the existing edge and keeps its identity
                // fields, changing only Configuration.
                var configurationEdge = edge with { Configuration = message.Request };

                await TorrinixGraphClient.Edges.UpdateAsync(configurationEdge, cancellationToken).ConfigureAwait(false);
            }

            return new BooleanResponseMessage(message, true);
        }
        catch (Exception ex)
        {
            operation.TrackException(ex);
            return BooleanResponseMessage.ForException(message, RequestException.FromException(ex));
        }
    }

    /// <summary>
    /// Returns true without reading any stored configuration.
    /// </summary>
    private async ValueTask<BooleanResponseMessage> OnGetConfigurationAsync(GetConfigurationRequestMessage message, CancellationToken cancellationToken)
    {
        return await Task.FromResult(new BooleanResponseMessage(message, true));
    }

    /// <summary>
    /// Passes a control request downstream and returns its typed response. Failures become
    /// SelmelixControlResponseMessage.ForException.
    /// </summary>
    private async ValueTask<SelmelixControlResponseMessage> OnSendControlAsync(SelmelixControlRequestMessage message, CancellationToken cancellationToken)
    {
        using var operation = Telemetry.Telemetry.TrackOperation<SelmelixDeviceController>();

        try
        {
            return await this.TorrinixGraphClient.TorrinixContext.GetRequiredService<IRequestForwarder>()
            .NextAsync<SelmelixControlRequestMessage, SelmelixControlResponseMessage>(message, cancellationToken: cancellationToken);
        }
        catch (Exception ex)
        {
            operation.TrackException(ex);
            return SelmelixControlResponseMessage.ForException(message, RequestException.FromException(ex));
        }
    }

    /// <summary>
    /// Passes a grid-state change downstream. The result is only a Boolean response.
    /// </summary>
    private async ValueTask<BooleanResponseMessage> OnAlterGridStateAsync(SelmelixAlterGridStateRequestMessage message, CancellationToken cancellationToken)
    {
        using var operation = Telemetry.Telemetry.TrackOperation<SelmelixDeviceController>();

        try
        {
            return await this.TorrinixGraphClient.TorrinixContext.GetRequiredService<IRequestForwarder>()
            .NextAsync<SelmelixAlterGridStateRequestMessage, BooleanResponseMessage>(message, cancellationToken: cancellationToken);
        }
        catch (Exception ex)
        {
            operation.TrackException(ex);
            return BooleanResponseMessage.ForException(message, RequestException.FromException(ex));
        }
    }

    /// <summary>
    /// Changing and reading digital-twin state both return DigitalTwinStateResponseMessage, so both
    /// handlers share one failure type.
    /// </summary>
    private async ValueTask<DigitalTwinStateResponseMessage> OnAlterDigitalTwinStateAsync(AlterDigitalTwinStateRequestMessage message, CancellationToken cancellationToken)
    {
        using var operation = Telemetry.Telemetry.TrackOperation<SelmelixDeviceController>();

        try
        {
            return await this.TorrinixGraphClient.TorrinixContext.GetRequiredService<IRequestForwarder>()
            .NextAsync<AlterDigitalTwinStateRequestMessage, DigitalTwinStateResponseMessage>(message, cancellationToken: cancellationToken);
        }
        catch (Exception ex)
        {
            operation.TrackException(ex);
            return DigitalTwinStateResponseMessage.ForException(message, RequestException.FromException(ex));
        }
    }

    private async ValueTask<DigitalTwinStateResponseMessage> OnGetDigitalTwinStateAsync(GetDigitalTwinStateRequestMessage message, CancellationToken cancellationToken)
    {
        using var operation = Telemetry.Telemetry.TrackOperation<SelmelixDeviceController>();

        try
        {
            return await this.TorrinixGraphClient.TorrinixContext.GetRequiredService<IRequestForwarder>()
            .NextAsync<GetDigitalTwinStateRequestMessage, DigitalTwinStateResponseMessage>(message, cancellationToken: cancellationToken);
        }
        catch (Exception ex)
        {
            operation.TrackException(ex);
            return DigitalTwinStateResponseMessage.ForException(message, RequestException.FromException(ex));
        }
    }

    /// <summary>
    /// Private overload for the Selmelix-specific HES application message. It sits beside the
    /// public general one in the other part and is selected by the argument's static type.
    /// </summary>
    private async ValueTask<SelmelixHesApplicationResponseMessage> OnSendHesApplicationRequestAsync(SelmelixHesApplicationRequestMessage message, CancellationToken cancellationToken)
    {
        using var operation = Telemetry.Telemetry.TrackOperation<SelmelixDeviceController>();

        try
        {
            return await this.TorrinixGraphClient.TorrinixContext.GetRequiredService<IRequestForwarder>()
            .NextAsync<SelmelixHesApplicationRequestMessage, SelmelixHesApplicationResponseMessage>(message, cancellationToken: cancellationToken);
        }
        catch (Exception ex)
        {
            operation.TrackException(ex);
            return SelmelixHesApplicationResponseMessage.ForException(message, RequestException.FromException(ex));
        }
    }

    /// <summary>
    /// Passes a get-controls request downstream with the default timeout.
    /// </summary>
    private async ValueTask<GetControlsResponseMessage> OnGetControlsAsync(GetControlsRequestMessage message, CancellationToken cancellationToken)
    {
        using var operation = Telemetry.Telemetry.TrackOperation<SelmelixDeviceController>();

        try
        {
            return await this.TorrinixGraphClient.TorrinixContext.GetRequiredService<IRequestForwarder>()
            .NextAsync<GetControlsRequestMessage, GetControlsResponseMessage>(message, cancellationToken: cancellationToken);
        }
        catch (Exception ex)
        {
            operation.TrackException(ex);
            return GetControlsResponseMessage.ForException(message, RequestException.FromException(ex));
        }
    }

    /// <summary>
    /// Passes a composite-schedule request downstream. Any failure comes back as a
    /// SelmelixCompositeScheduleResponseMessage built by ForException.
    /// </summary>
    private async ValueTask<SelmelixCompositeScheduleResponseMessage> OnGetCompositeScheduleAsync(SelmelixCompositeScheduleRequestMessage message, CancellationToken cancellationToken)
    {
        using var operation = Telemetry.Telemetry.TrackOperation<SelmelixDeviceController>();

        try
        {
            return await this.TorrinixGraphClient.TorrinixContext.GetRequiredService<IRequestForwarder>()
            .NextAsync<SelmelixCompositeScheduleRequestMessage, SelmelixCompositeScheduleResponseMessage>(message, cancellationToken: cancellationToken);
        }
        catch (Exception ex)
        {
            operation.TrackException(ex);
            return SelmelixCompositeScheduleResponseMessage.ForException(message, RequestException.FromException(ex));
        }
    }

}

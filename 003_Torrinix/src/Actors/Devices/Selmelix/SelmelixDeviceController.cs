/*
 * Handles requests for one Selmelix device: installing, uninstalling and suspending HES
 * application installations, forwarding application requests, and attaching child devices such as
 * UPS units, transfer switches, HVAC units, vehicles, storage, homes and energy monitors. Every
 * state change goes through TorrinixGraphClient, which reads and writes vertices and edges in the
 * graph. Most handlers open a telemetry operation and wrap their work in try/catch. A failure is
 * then recorded on that operation and returned to the caller as an exception response message
 * rather than thrown. The add-device handlers share one pattern: build the device, sometimes check
 * for a duplicate of its type, then pass it to AddDeviceAsync.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Torrinix.Actors.Configuration;
using Torrinix.Actors.Devices.AutomaticTransferSwitches;
using Torrinix.Actors.Devices.Selmelix.Extensions;
using Torrinix.Actors.Devices.Selmelix.Requests;
using Torrinix.Actors.Devices.Selmelix.Responses;
using Torrinix.Actors.Devices.ElectricVehicles;
using Torrinix.Actors.Devices.EnergyStorageSystem;
using Torrinix.Actors.Devices.HomeEnergyMonitor;
using Torrinix.Actors.Devices.HVACs;
using Torrinix.Actors.Devices.Home;
using Torrinix.Actors.Devices.UninterruptiblePowerSupplies;
using Torrinix.Actors.HesApplications;
using Torrinix.Actors.HesApplications.Requests;
using Torrinix.Actors.HesApplications.Responses;
using Torrinix.Actors.Responses;
using Torrinix.GeoEncoding;
using Torrinix.GeoEncoding.Azure;
using Torrinix.Graph;
using Torrinix.Messaging;
using Torrinix.Principals.Edges;
using Torrinix.Telemetry;

namespace Torrinix.Actors.Devices.Selmelix;

public sealed partial record SelmelixDeviceController : EdgeDeviceController, ISelmelixDevice
{
    /// <summary>
    /// Evaluates to the literal "ISelmelixDevice", so renaming the interface also changes this
    /// namespace string.
    /// </summary>
    public const string DeviceStreamNamespace = nameof(ISelmelixDevice);

    /// <summary>
    /// Approves every permission check: it returns a true BooleanResponseMessage without reading
    /// the message or touching the graph.
    /// </summary>
    private async static ValueTask<BooleanResponseMessage>
        OnGetHesAppCheckRolePermissionsAsync(GetHesAppInstallationRequestMessage message,
                                             CancellationToken cancellationToken)
    {
        return await Task.FromResult(new BooleanResponseMessage(message, true));
    }

    /// <summary>
    /// Links an application installation to this device in both directions, then creates the
    /// installation vertex and makes the device owner its administrator. It returns the created
    /// vertex, or throws when either edge write reports failure.
    /// </summary>
    private async Task<HesApplicationInstallation>
        AddHesApplicationInstallationAsync(HesApplicationInstallation installation
                                         , CancellationToken cancellationToken)
    {
        // The device-side edge gets a fresh id; the application-side edge below reuses that id, so
        // both directions of the link share one identifier.
        var deviceOutEdge = new Edges.HesApplicationInstallation(Guid.NewGuid(),
                                                                 installation.Type,
                                                                 installation.Id,
                                                                 Id);

        var installedAppOutEdge = new HesApplications.Edges.HesApplicationInstallation(deviceOutEdge.Id,
                                                                                       installation.Type,
                                                                                       installation.Id,
                                                                                       installation.VersionId);

        // The application-side edge is written first, and the device-side edge is attempted only
        // if this returns true; if either returns false, control falls through to the throw at the
        // end.
        var result = await TorrinixGraphClient.Edges.AddAsync(installedAppOutEdge, cancellationToken)
                                            .ConfigureAwait(false);

        if (result)
            result = await TorrinixGraphClient.Edges.AddAsync(deviceOutEdge, cancellationToken)
                                            .ConfigureAwait(false);

        if (result)
        {
            // The vertex is created only after both edges were added, and its result supplies the
            // Type and Id for the administrator edge further down.
            var installedSelmelix = await TorrinixGraphClient.VertexContainer
                                                        .CreateAsync(installation, cancellationToken);

            // Looks up the user whose id is this controller's OwnerId; that user becomes the
            // administrator.
            var user = await TorrinixGraphClient.Principals.Users[OwnerId].Request().GetAsync(cancellationToken)
                                              .ConfigureAwait(false);

            // One id is used for both administrator edges: this one links the user to this device,
            // and the one built inline below links the same user to the new installation vertex.
            var deviceAdministrator = new Actors.Edges.Administrator(Guid.NewGuid(),
                                                                     user.Type,
                                                                     user.Id,
                                                                     Id);

            await TorrinixGraphClient.Edges
                                   .AddAsync(deviceAdministrator,
                                             new Administrator(deviceAdministrator.Id,
                                                               installedSelmelix.Type,
                                                               user.Id,
                                                               installedSelmelix.Id),
                                             cancellationToken)
                                   .ConfigureAwait(false);

            return installedSelmelix;
        }

        // Reached only when one of the two edge additions returned false; nothing written before
        // this point is undone here.
        throw new ArgumentException($"Error while creating installation {installation.Id}");
    }

    /// <summary>
    /// Reads the installation stored under the request's HesAppId, moves it to its uninstall state
    /// and writes it back under the same key. The updated record is returned in the response.
    /// </summary>
    private async ValueTask<UninstallHesAppInstallationResponseMessage>
        OnUninstallHesAppInstallationAsync(UninstallHesAppInstallationRequestMessage message
                                         , CancellationToken cancellationToken)
    {
        // Declared with using, so the operation is disposed when the method returns, on both the
        // success and the exception path.
        using var operation = Telemetry.Telemetry.TrackOperation<SelmelixDeviceController>();

        try
        {
            var installation =
                await TorrinixGraphClient.HesApplicatiosInstallations[message.Request.HesAppId]
                                       .Request()
                                       .GetAsync(cancellationToken)
                                       .ConfigureAwait(false);

            // UpdateToUninstallState returns the record that is both persisted and sent back, so
            // the caller sees exactly what was stored.
            var updatedInstallation = installation.UpdateToUninstallState();

            await TorrinixGraphClient.HesApplicatiosInstallations[message.Request.HesAppId]
                                   .Request()
                                   .UpdateAsync(updatedInstallation, cancellationToken)
                                   .ConfigureAwait(false);

            return new UninstallHesAppInstallationResponseMessage(message,
                                                                  updatedInstallation);
        }
        catch (Exception ex)
        {
            // Any failure in the read, the state change or the update ends up here; it is recorded
            // on the telemetry operation and returned as an exception response, so callers always
            // get a message.
            operation.TrackException(ex);

            return UninstallHesAppInstallationResponseMessage.ForException(
                message,
                RequestException.FromException(ex));
        }
    }

    /// <summary>
    /// Marks the installation under the request's HesAppId as suspended and records the reason
    /// given in the request. It answers true on success and an exception response on any failure.
    /// </summary>
    private async ValueTask<BooleanResponseMessage> OnSuspendHesAppInstallationAsync(
        SuspendHesAppInstallationRequestMessage message,
        CancellationToken cancellationToken)
    {
        using var operation = Telemetry.Telemetry.TrackOperation<SelmelixDeviceController>();

        try
        {
            var installation =
                await TorrinixGraphClient.HesApplicatiosInstallations[message.Request.HesAppId]
                                       .Request()
                                       .GetAsync(cancellationToken)
                                       .ConfigureAwait(false);

            // The with expression copies the fetched record and changes only Status and
            // SuspendedReason, so every other field is written back as it was read.
            var updatedHesAppInstallation = installation with
            {
                Status = Actors.HesApplications.ApplicationStatus.Suspended,
                SuspendedReason = message.Request.SuspendedReason
            };

            await TorrinixGraphClient.HesApplicatiosInstallations[message.Request.HesAppId]
                                   .Request()
                                   .UpdateAsync(updatedHesAppInstallation, cancellationToken)
                                   .ConfigureAwait(false);

            return new BooleanResponseMessage(message, true);
        }
        catch (Exception ex)
        {
            operation.TrackException(ex);

            return BooleanResponseMessage.ForException(
                message,
                RequestException.FromException(ex));
        }
    }

    /// <summary>
    /// Answers true for every removal request without reading or changing the graph.
    /// </summary>
    private async static ValueTask<BooleanResponseMessage> OnRemoveHesAppInstallationAsync(
        RemoveHesAppInstallationRequestMessage message,
        CancellationToken cancellationToken)
    {
        return await Task.FromResult(new BooleanResponseMessage(message, true));
    }

    /// <summary>
    /// Passes an application request on to the next handler through the IRequestForwarder service
    /// and returns that handler's response unchanged.
    /// </summary>
    private async ValueTask<HesApplicationResponseMessage> OnSendRequestAsync(
        HesApplicationRequestMessage message,
        CancellationToken cancellationToken)
    {
        using var operation = Telemetry.Telemetry.TrackOperation<SelmelixDeviceController>();

        try
        {
            // The forwarder is resolved on each call; GetRequiredService is inside the try, so a
            // missing registration also becomes an exception response.
            var messageForwarder = TorrinixGraphClient.TorrinixContext.GetRequiredService<IRequestForwarder>();

            var result = await messageForwarder
                               .NextAsync<HesApplicationRequestMessage, HesApplicationResponseMessage>(
                                    message,
                                    cancellationToken: cancellationToken);

            return result;
        }
        catch (Exception ex)
        {
            operation.TrackException(ex);

            return HesApplicationResponseMessage.ForException(
                message,
                RequestException.FromException(ex));
        }
    }

    /// <summary>
    /// Throws when this device already has a child edge whose RelatedPartitionKey equals the given
    /// type, allowing one child device per type. The UPS, transfer switch and HVAC handlers call it
    /// before adding.
    /// </summary>
    private async Task EnsureNoDuplicateDeviceAsync(string type, CancellationToken cancellationToken)
    {
        // SingleOrDefaultEdge filters this Selmelix device's Devices edges on RelatedPartitionKey;
        // a null result means no device of that type is linked yet.
        var existingDevice = await TorrinixGraphClient.Devices.Selmelix[Id]
                                                    .Devices.Request().SingleOrDefaultEdge(e => e.RelatedPartitionKey == type)
                                                    .GetAsync(cancellationToken)
                                                    .ConfigureAwait(false);

        if (existingDevice != null) throw new InvalidOperationException($"Multiple devices of type: '{type}' is not supported.");
    }

    /// <summary>
    /// Builds an UninterruptiblePowerSupply from the request, rejects it if a device of the same
    /// type is already attached, then adds it. The added device is returned in the response.
    /// </summary>
    private async ValueTask<AddEdgeDeviceResponseMessage>
        OnAddUninterruptiblePowerSupplyAsync(AddUninterruptiblePowerSupplyRequestMessage message
                                           , CancellationToken cancellationToken)
    {
        using var operation = Telemetry.Telemetry.TrackOperation<SelmelixDeviceController>();

        try
        {
            var fichier = message.Request;

            // The id comes from the request's Configuration when one is given; with no
            // Configuration a new Guid is used. For example, a request whose Configuration.Id is a
            // known Guid keeps that id across the add, while a null Configuration yields a random
            // id.
            var device = new UninterruptiblePowerSupply(fichier.Configuration?.Id ?? Guid.NewGuid(),
                                                        fichier.Name,
                                                        TorrinixGraphClient.TorrinixContext.AccountId,
                                                        fichier.Configuration,
                                                        fichier.Description,
                                                        fichier.HashTags);

            // The duplicate check uses the built device's Type, so the device must be constructed
            // before the graph is queried.
            await EnsureNoDuplicateDeviceAsync(device.Type, cancellationToken);

            var device2 = await AddDeviceAsync(device, cancellationToken);
            return new AddEdgeDeviceResponseMessage(message, device2);
        }
        catch (Exception ex)
        {
            operation.TrackException(ex);

            return AddEdgeDeviceResponseMessage.ForException(
                message,
                RequestException.FromException(ex));
        }
    }

    /// <summary>
    /// Same flow as the UPS handler, but it builds an AutomaticTransferSwitch from the request's
    /// name, configuration, description and hash tags.
    /// </summary>
    private async ValueTask<AddEdgeDeviceResponseMessage> OnAddAutomaticTransferSwitchAsync(
        AddAutomaticTranferSwitchRequestMessage message,
        CancellationToken cancellationToken)
    {
        using var operation = Telemetry.Telemetry.TrackOperation<SelmelixDeviceController>();

        try
        {
            var fichier = message.Request;

            var device = new AutomaticTransferSwitch(fichier.Configuration?.Id ?? Guid.NewGuid(),
                                                     fichier.Name,
                                                     TorrinixGraphClient.TorrinixContext.AccountId,
                                                     fichier.Configuration,
                                                     fichier.Description,
                                                     fichier.HashTags);

            await EnsureNoDuplicateDeviceAsync(device.Type, cancellationToken);

            var result = await AddDeviceAsync(device, cancellationToken);

            return new AddEdgeDeviceResponseMessage(message, result);
        }
        catch (Exception ex)
        {
            operation.TrackException(ex);

            return AddEdgeDeviceResponseMessage.ForException(message, RequestException.FromException(ex));
        }
    }

    /// <summary>
    /// Chooses the HVAC subtype from the runtime type of the request. The chosen device then goes
    /// through the duplicate check and is added like the other devices.
    /// </summary>
    private async ValueTask<AddEdgeDeviceResponseMessage> OnAddHvacDeviceAsync(
        AddHvacDeviceRequestMessage message,
        CancellationToken cancellationToken)
    {
        using var operation = Telemetry.Telemetry.TrackOperation<SelmelixDeviceController>();

        try
        {
            // The switch picks the first matching arm. A request implementing
            // IAirConditionerDefinition becomes an AirConditioner, and one implementing
            // IElectricHeaterDefinition becomes an ElectricHeater; both get a new Guid. Any other
            // request throws, and that exception is caught below and returned as an exception
            // response.
            HVAC? device = message.Request switch
            {
                Actors.Devices.HVACs.AirConditioner.IAirConditionerDefinition definition =>
                    new Actors.Devices.HVACs.AirConditioner.AirConditioner(Guid.NewGuid(),
                                                                           definition.Name,
                                                                           TorrinixGraphClient.TorrinixContext.AccountId,
                                                                           definition.Description,
                                                                           definition.HashTags),
                HVACs.ElectricHeater.IElectricHeaterDefinition definition =>
                    new HVACs.ElectricHeater.ElectricHeater(Guid.NewGuid(),
                                                            true,
                                                            definition.Name,
                                                            TorrinixGraphClient.TorrinixContext.AccountId,
                                                            default,
                                                            definition.Description,
                                                            definition.HashTags),
                _ => throw new InvalidOperationException("Invalid HVAC definition.")
            };

            // The switch either assigns a device or throws, so device is not null when this line
            // runs.
            await EnsureNoDuplicateDeviceAsync(device.Type, cancellationToken);

            var result = await AddDeviceAsync(device, cancellationToken);

            return new AddEdgeDeviceResponseMessage(message, result);
        }
        catch (Exception ex)
        {
            operation.TrackException(ex);

            return AddEdgeDeviceResponseMessage.ForException(message, RequestException.FromException(ex));
        }
    }

    /// <summary>
    /// Builds an ElectricVehicle, passing this controller's Name together with the request's
    /// configuration, and adds it without the duplicate-type check.
    /// </summary>
    private async ValueTask<AddEdgeDeviceResponseMessage> OnAddElectricVehicleAsync(
        AddElectricVehicleRequestMessage message,
        CancellationToken cancellationToken)
    {
        using var operation = Telemetry.Telemetry.TrackOperation<SelmelixDeviceController>();

        try
        {
            var fichier = message.Request;

            // Same id rule as the other handlers: the Configuration's id if present, otherwise a
            // new Guid.
            var device = new ElectricVehicle(fichier.Configuration?.Id ?? Guid.NewGuid(),
                                             Name,
                                             TorrinixGraphClient.TorrinixContext.AccountId,
                                             fichier.Configuration);

            var result = await AddDeviceAsync(device, cancellationToken);

            return new AddEdgeDeviceResponseMessage(message, result);
        }
        catch (Exception ex)
        {
            operation.TrackException(ex);

            return AddEdgeDeviceResponseMessage.ForException(message, RequestException.FromException(ex));
        }

    }

    /// <summary>
    /// Builds an EnergyStorageSystem from this controller's Name and the request's configuration
    /// and adds it; no duplicate-type check is run first.
    /// </summary>
    private async ValueTask<AddEdgeDeviceResponseMessage> OnAddEnergyStorageAsync(
        AddEnergyStorageSystemRequestMessage message,
        CancellationToken cancellationToken)
    {
        using var operation = Telemetry.Telemetry.TrackOperation<SelmelixDeviceController>();

        try
        {
            var fichier = message.Request;

            var device = new EnergyStorageSystem.EnergyStorageSystem(fichier.Configuration?.Id ?? Guid.NewGuid(),
                                                                     Name,
                                                                     TorrinixGraphClient.TorrinixContext.AccountId,
                                                                     fichier.Configuration);

            var result = await AddDeviceAsync(device, cancellationToken);

            return new AddEdgeDeviceResponseMessage(message, result);
        }
        catch (Exception ex)
        {
            operation.TrackException(ex);

            return AddEdgeDeviceResponseMessage.ForException(message, RequestException.FromException(ex));
        }
    }

    /// <summary>
    /// Builds a Home from this controller's Name and the request's configuration and adds it; no
    /// duplicate-type check is run first.
    /// </summary>
    private async ValueTask<AddEdgeDeviceResponseMessage> OnAddHomeAsync(
        AddHomeRequestMessage message,
        CancellationToken cancellationToken)
    {
        using var operation = Telemetry.Telemetry.TrackOperation<SelmelixDeviceController>();

        try
        {
            var fichier = message.Request;

            // The fully qualified Home.Home names the record type inside the Home namespace.
            var device = new Home.Home(fichier.Configuration?.Id ?? Guid.NewGuid(),
                                       Name,
                                       TorrinixGraphClient.TorrinixContext.AccountId,
                                       fichier.Configuration);

            var result = await AddDeviceAsync(device, cancellationToken);

            return new AddEdgeDeviceResponseMessage(message, result);
        }
        catch (Exception ex)
        {
            operation.TrackException(ex);

            return AddEdgeDeviceResponseMessage.ForException(message, RequestException.FromException(ex));
        }
    }

    /// <summary>
    /// Builds a HomeEnergyMonitor from this controller's Name and the request's configuration and
    /// adds it; no duplicate-type check is run first.
    /// </summary>
    private async ValueTask<AddEdgeDeviceResponseMessage> OnAddHomeEnergyMonitorAsync(
        AddHomeEnergyMonitorRequestMessage message,
        CancellationToken cancellationToken)
    {
        using var operation = Telemetry.Telemetry.TrackOperation<SelmelixDeviceController>();

        try
        {
            var fichier = message.Request;

            var device = new HomeEnergyMonitor.HomeEnergyMonitor(fichier.Configuration?.Id ?? Guid.NewGuid(),
                                                                 Name,
                                                                 TorrinixGraphClient.TorrinixContext.AccountId,
                                                                 fichier.Configuration);

            var result = await AddDeviceAsync(device, cancellationToken);

            return new AddEdgeDeviceResponseMessage(message, result);
        }
        catch (Exception ex)
        {
            // As in every add handler, the exception is recorded and returned as an
            // AddEdgeDeviceResponseMessage, so a failed add never propagates to the caller.
            operation.TrackException(ex);

            return AddEdgeDeviceResponseMessage.ForException(message, RequestException.FromException(ex));
        }
    }
}

/*
 * Holds the status of the one device whose id is in DeviceId; it starts as Initializing with every
 * other field null. Assigning SelmelixDeviceStatus raises OnDeviceStatusUpdated. InitializeStatus
 * sets device and status together without raising it, which suits a first load before listeners
 * react.
 */
using Torrinix.AdminPortal.Services.Base;
using Torrinix.Actors.Devices.Selmelix;
using Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;
using System;

namespace Torrinix.AdminPortal.Services.Store;

public class DeviceStatusStore : IDeviceStatusStore, ISingletonService
{
    public event Action? OnDeviceStatusUpdated;

    private ISelmelixDeviceStatus _responseDeviceStatus =
        new SelmelixDeviceStatus(DeviceStatus.Initializing, null, null, null, null, null, null, null, null, null);

    public Guid DeviceId { get; set; }
    public ISelmelixDeviceStatus SelmelixDeviceStatus
    {
        get => _responseDeviceStatus;
        set
        {
            _responseDeviceStatus = value;
            NotifyStateChanged();
        }
    }

    public DeviceStatusStore() { }

    public void InitializeStatus(ISelmelixDeviceStatus status, Guid deviceId)
    {
        DeviceId = deviceId;
        _responseDeviceStatus = status;
    }

    private void NotifyStateChanged()
    {
        OnDeviceStatusUpdated?.Invoke();
    }
}

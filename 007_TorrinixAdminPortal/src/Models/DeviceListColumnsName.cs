namespace Torrinix.AdminPortal.Models;

/// <summary>
///     Enumerates the names of the columns in the device list.
/// </summary>
public enum DeviceListColumnsName
{
    /// <summary>
    /// Member names are camelCase, so ToString gives the same casing.
    /// </summary>
    serialNumber, deviceModel, location, status, osVersion, lastUpdate
}

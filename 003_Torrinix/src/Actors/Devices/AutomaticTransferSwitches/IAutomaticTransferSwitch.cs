namespace Torrinix.Actors.Devices.AutomaticTransferSwitches;

/// <summary>
/// Defines an automatic transfer switch edge device.
/// </summary>
public interface IAutomaticTransferSwitch : IEdgeDevice
{
}

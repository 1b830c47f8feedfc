namespace Torrinix.Actors.Devices.AutomaticTransferSwitches;

/// <summary>
/// Defines an automatic transfer switch edge device.
/// </summary>
[AddTypeDiscriminator]
public interface IAutomaticTransferSwitch : IEdgeDevice
{
}

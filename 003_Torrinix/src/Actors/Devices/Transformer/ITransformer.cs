namespace Torrinix.Actors.Devices.Transformer;

/// <summary>
/// Defines a transformer edge device.
/// </summary>
public interface ITransformer : IEdgeDevice
{
}

namespace Torrinix.Actors.Devices.Transformer;

/// <summary>
/// Defines a transformer edge device.
/// </summary>
[AddTypeDiscriminator]
public interface ITransformer : IEdgeDevice
{
}

/*
 * Device request message carrying one string, ValueToEcho, marked for a type discriminator.
 */
using Torrinix.CodeGeneration;
using Torrinix.Graph;


namespace Torrinix.Actors.Devices.Requests;

[AddTypeDiscriminator]
public interface IDeviceEchoRequestMessage : IDeviceRequestMessage
{
   string ValueToEcho { get; }
}

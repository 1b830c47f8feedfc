/*
 * Declares a response message carrying an IAllocateDeviceResponse, marked with a JSON type name
 * only.
 */
namespace Torrinix.Actors.SigningAuthorities.Devices.Responses;

[JsonImplementationTypeOverride(Type = "Actors/SigningAuthorities/Devices/Responses/AllocateDevice")]
public interface IAllocateDeviceResponseMessage : IResponseMessage<IAllocateDeviceResponse>
{
}

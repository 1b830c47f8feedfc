/*
 * Declares an empty IGrainRequestMessage typed on IAssociateDeviceRequest, marked
 * AddTypeDiscriminator.
 */
using Torrinix.Actors.Requests;

namespace Torrinix.Principals.Users.Requests;

[AddTypeDiscriminator]
public interface IAssociateDeviceRequestMessage : IGrainRequestMessage<IAssociateDeviceRequest>;

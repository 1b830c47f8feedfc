/*
 * Declares an empty request-message interface typed on IAddDeviceCertificateRequest, adding
 * nothing.
 */
using Torrinix.Actors.Applications.TorrinixApplications.Requests;
using Torrinix.Messaging;

namespace Torrinix.Principals.ServicePrincipals.Requests;

public interface IAddDeviceCertificateRequestMessage : IRequestMessage<IAddDeviceCertificateRequest>;

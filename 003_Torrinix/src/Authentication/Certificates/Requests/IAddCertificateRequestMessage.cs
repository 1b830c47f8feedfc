/*
 * Declares an empty request-message interface typed on ICertificate.
 */
using Torrinix.Messaging;

namespace Torrinix.Authentication.Certificates.Requests;

public interface IAddCertificateRequestMessage : IRequestMessage<ICertificate>;

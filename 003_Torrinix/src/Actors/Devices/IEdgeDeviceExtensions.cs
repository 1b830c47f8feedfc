using System;
using static System.Guard;
using System.Security.Cryptography.X509Certificates;
using Torrinix.Authentication.Certificates;
using Torrinix.Graph.Vertices;

namespace Torrinix.Actors.Devices;

/// <summary>
/// Represents a suite of edge device extension methods.
/// </summary>
public static class IEdgeDeviceExtensions
{
  /// <summary>
  /// Validates the device certificate.
  /// </summary>
  /// <param name="device">The edge device.</param>
  /// <param name="certificate">The certificate.</param>
  public static void ValidateCertificate(this IEdgeDevice device, X509Certificate2 certificate)
  {
    // The certificate must carry a readable device id before it can be compared; a certificate
    // without one is rejected with the same message as a mismatch.
    Throw.ArgumentException(!certificate.TryGetObjectIdentifier(out Guid id), "The device id is invalid", nameof(IVertex.Id));
    // Only a certificate whose embedded id equals this device's own id is accepted.
    Throw.ArgumentException(device.Id != id, "The device id is invalid", nameof(IVertex.Id));
  }
}

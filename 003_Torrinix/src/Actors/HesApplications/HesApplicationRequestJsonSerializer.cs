using System.Text.Json;
using System.Runtime.CompilerServices;
using Torrinix.Text.Json;

namespace Torrinix.Actors.HesApplications;

/// <summary>
/// A static helper for `HesApplicationRequest` in the `Torrinix.Actors.HesApplications` namespace.
/// </summary>
public static class HesApplicationRequestJsonSerializer
{
    /// <summary>
    /// Deserializes a <see cref="HesApplicationRequest"/> from a <see cref="JsonElement"/> instance.
    /// </summary>
    /// <param name="element">The <see cref="JsonElement"/> instance.</param>
    /// <returns>The deserialized <see cref="HesApplicationRequest"/>.</returns>
    public static HesApplicationRequest GetHesApplicationRequest(this JsonElement element)
    {
            // The "type" value is read once to pick the concrete reader, and each reader's
            // constructor checks the same value again against its own Type. Every enum value that
            // should deserialize needs an arm here. Any value not listed falls to the default arm,
            // which reads "type" again only to build the exception message.
            // GetHesApplicationRequest(propertyName), TryGetHesApplicationRequest and the array
            // helpers below all route through this switch. Adding a request type here therefore
            // covers single, optional and array reads at once.
            return element.GetHesApplicationRequestType("type") switch
    {
        HesApplicationRequestType.CleanControlDataRequest => element.GetHesApplicationCleanControlDataRequest(),
        HesApplicationRequestType.ControlEarningsUpdateRequest => element.GetHesApplicationControlEarningsUpdateRequest(),
        HesApplicationRequestType.ControlRequest => element.GetHesApplicationControlRequest(),
        HesApplicationRequestType.ControlStatusChanged => element.GetHesApplicationControlStatusChangedRequest(),
        HesApplicationRequestType.EchoRequest => element.GetHesApplicationEchoRequest(),
        HesApplicationRequestType.GetControlsRequest => element.GetHesApplicationGetControlsRequest(),
        HesApplicationRequestType.HesApplicationGetControlSummaryRequest => element.GetHesApplicationGetControlSummaryRequest(),
        HesApplicationRequestType.HeartbeatRequest => element.GetHesApplicationInstallationHeartbeatRequest(),
        HesApplicationRequestType.HesApplicationListControlSummaryRequest => element.GetHesApplicationListControlSummaryRequest(),
        _ => throw new JsonException($"Invalid virtual discriminator: '{element.GetHesApplicationRequestType("type")}'."),
    };
        }
        /// <summary>
        /// Gets a <see cref="HesApplicationRequest"/> from a <see cref="JsonElement"/>.
        /// </summary>
        /// <param name="element">The <see cref="JsonElement"/> to read.</param>
        /// <param name="propertyName">Name of the property to fetch.</param>
        /// <returns>Returns a <see cref="HesApplicationRequest"/>.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)] public static HesApplicationRequest GetHesApplicationRequest(this JsonElement element, string propertyName) => element.GetObject(propertyName, static (e) => e.GetHesApplicationRequest());

/// <summary>
        /// Gets a <see cref="HesApplicationRequest"/> from a <see cref="JsonElement"/>.
        /// </summary>
        /// <param name="element">The <see cref="JsonElement"/> to read.</param>
        /// <param name="propertyName">Name of the property to fetch.</param>
        /// <returns>Returns a <see cref="HesApplicationRequest"/>.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)] public static HesApplicationRequest? TryGetHesApplicationRequest(this JsonElement element, string propertyName) => element.TryGetObject(propertyName, static (e) => e.GetHesApplicationRequest());

        /// <summary>
        /// Gets a collection of <see cref="HesApplicationRequest"/> from a <see cref="JsonElement"/>.
        /// </summary>
        /// <param name="element">The <see cref="JsonElement"/> to read.</param>
        /// <returns>Returns a collection of <see cref="HesApplicationRequest"/>.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)] public static IReadOnlyList<HesApplicationRequest> GetHesApplicationRequestArray(this JsonElement element) => element.GetObjectArray(static (e) => e.GetHesApplicationRequest());
        /// <summary>
        /// Gets a collection of <see cref="HesApplicationRequest"/> from a <see cref="JsonElement"/>.
        /// </summary>
        /// <param name="element">The <see cref="JsonElement"/> to read.</param>
        /// <param name="propertyName">Name of the property to fetch.</param>
        /// <returns>Returns a collection of <see cref="HesApplicationRequest"/>.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)] public static IReadOnlyList<HesApplicationRequest> GetHesApplicationRequestArray(this JsonElement element, string propertyName) => element.GetObjectArray(propertyName, static (e) => e.GetHesApplicationRequest());

        /// <summary>
        /// Gets a collection of <see cref="HesApplicationRequest"/> from a <see cref="JsonElement"/>.
        /// </summary>
        /// <param name="element">The <see cref="JsonElement"/> to read.</param>
        /// <param name="propertyName">Name of the property to fetch.</param>
        /// <returns>Returns a collection of <see cref="HesApplicationRequest"/>.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)] public static IReadOnlyList<HesApplicationRequest>? TryGetHesApplicationRequestArray(this JsonElement element, string propertyName) => element.TryGetObjectArray(propertyName, static (e) => e.GetHesApplicationRequest());
}

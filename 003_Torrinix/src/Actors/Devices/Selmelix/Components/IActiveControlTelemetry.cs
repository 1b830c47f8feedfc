using System.Text.Json.Serialization;
using Torrinix.Actors.Devices.Selmelix.Controls;
using Torrinix.Graph;

namespace Torrinix.Actors.Devices.Selmelix.Components;

/// <summary>
/// Represents the Active Control State Information used to report the current device status.
/// </summary>
public interface IActiveControlTelemetry : IGraphSerializable
{
    /// <summary>
    /// The Active Control curve information that is been sent to the device.
    /// This element is required to indicate which curves are active on the
    /// control message being sent.
    /// </summary>
    IReadOnlyList<ICurve> ActiveCurves { get; }

    /// <summary>
    /// The Active Control parameter (Parameters) information that was sent by the
    /// HES to the device.<para></para>
    /// This element is required to indicate which weighting factor is active on the
    /// control message being sent.
    /// </summary>
    IReadOnlyList<IParameter> ActiveParameters { get; }

    /// <summary>
    /// The unique control id.
    /// </summary>
    string ControlId { get; }

    /// <summary>
    /// The unique HEP app installation id identifier.<para></para>
    /// This element is required to indicate which installation identifier
    /// is that the control message was sent to.
    /// </summary>
    Guid? HesAppInstallationId { get; }
}

/*
 * Carries photovoltaic readings and communication state for display. Every member is nullable, so
 * null means no value was supplied.
 */
using Torrinix.Actors.Devices.Selmelix.Components;

namespace Torrinix.AdminPortal.Models;

/// <summary>
/// View Model class
/// </summary>
public class DevicePVDetails
{
    public CommunicationState? CommunicationState { get; set; }

    public double? Current { get; set; }

    public double? Curtail { get; set; }

    public double? Energy { get; set; }

    public double? Power { get; set; }

    public double? Voltage { get; set; }
}

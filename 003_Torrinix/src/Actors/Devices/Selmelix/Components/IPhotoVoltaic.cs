/*
 * Adds active power, reactive power and curtailment to IElectrical; state holds a non-nullable
 * CommunicationState.
 */
using System.Text.Json.Serialization;
using Torrinix.CodeGeneration;

namespace Torrinix.Actors.Devices.Selmelix.Components;

public interface IPhotoVoltaic : IElectrical
{
    double? ActivePower { get; }

    [JsonPropertyName("state")]
    CommunicationState CommunicationState { get; }
    
    double? Curtail { get; }

    double? ReactivePower { get; }

}

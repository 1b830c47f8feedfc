/*
 * Extra token attached to an IIdTokenType, with a free-text Type label.
 */
using System.Text.Json.Serialization;
using Torrinix.Graph;
using Torrinix.CodeGeneration;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

public interface IAdditionalInfo : IGraphSerializable
{
    string AdditionalIdToken { get; }
    string Type { get; }
}

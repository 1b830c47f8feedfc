/*
 * Identification token: the token string, its IdTokenStandard and a list of IAdditionalInfo
 * entries.
 */
using System.Collections.Generic;
using Torrinix.Graph;
using Torrinix.CodeGeneration;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

public interface IIdTokenType : IGraphSerializable
{
    IReadOnlyList<IAdditionalInfo> AdditionalInfo { get; }
    string IdToken { get; }
    IdTokenStandard Type { get; }
}

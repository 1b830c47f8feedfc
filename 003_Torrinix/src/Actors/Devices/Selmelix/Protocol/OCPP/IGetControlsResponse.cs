/*
 * Response exposing IControl entries as a read-only list.
 */
using System.Collections.Generic;
using Torrinix.Graph;
using Torrinix.CodeGeneration;
using Torrinix.Actors.Devices.Selmelix.Controls;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

public interface IGetControlsResponse : IGraphSerializable
{
    IReadOnlyList<IControl> Controls { get; }
}

/*
 * Reset request carrying a single Guid Id.
 */
using Torrinix.Graph;
using System;

namespace Torrinix.Actors.Devices.Selmelix
{
    [GenerateInterface]
    public partial interface ISelmelixGrainResetRequest : IGraphSerializable
    {
        Guid Id { get; }
    }
}

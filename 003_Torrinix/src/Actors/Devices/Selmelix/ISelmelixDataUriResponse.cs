using Torrinix.Graph;
using System;

namespace Torrinix.Actors.Devices.Selmelix;

[GenerateInterface]
public partial interface ISelmelixDataUriResponse : IGraphSerializable
{
    /// <summary>
    /// A single location Uri, without the RemotePath that IBlobLocationResponse adds.
    /// </summary>
    Uri Location { get; }
}

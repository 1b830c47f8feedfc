/*
 * Response giving a blob's location URI and its remote path.
 */
using Torrinix.Graph;
using System;

namespace Torrinix.Actors.Devices.Selmelix;

[GenerateInterface]
public partial interface IBlobLocationResponse : IGraphSerializable
{
    Uri Location { get; }
    string RemotePath { get; }
}

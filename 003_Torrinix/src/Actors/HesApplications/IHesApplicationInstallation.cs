using System;
using System.Linq;
using System.Text.Json.Serialization;
using System.Threading;
using System.Threading.Tasks;

using Torrinix.Actors.Configuration;
using Torrinix.Actors.Devices.Selmelix;
using Torrinix.Actors.Devices.Selmelix.Requests;
using Torrinix.Actors.Devices.Selmelix.Responses;
using Torrinix.Actors.HesApplications;
using Torrinix.Graph;
using Torrinix.Graph.Edges;
using Torrinix.Graph.Vertices;
using Torrinix.Messaging;
using Torrinix.Telemetry;

namespace Torrinix.Actors.HesApplications
{
    /// <summary>
    /// A HES application installed on a device, stored as a vertex.
    /// </summary>
    [AddTypeDiscriminator]
    public interface IHesApplicationInstallation : IVirtualActor, IHesApplicationInstallationDefinition
    {
    }
}

using System.Text.Json.Serialization;
using Torrinix.Actors.Authorization;
using Torrinix.CodeGeneration;

namespace Torrinix.Actors.Requests
{
    /// <summary>
    /// Represents a request to echo a message via a Grain.
    /// </summary>
    /// <remarks>This interface is used to echo a message via a Grain. It is typically used to test
    /// grain connectivity.</remarks>
    [AddTypeDiscriminator]
    [DefaultRoles(RoleQualifier.Administrator, RoleQualifier.Device)]
    public interface IGrainEchoRequestMessage : IGrainRequestMessage
    {
        /// <summary>
        /// Gets the value to be echoed back by the application.
        /// </summary>
        string ValueToEcho { get; }
    }
}

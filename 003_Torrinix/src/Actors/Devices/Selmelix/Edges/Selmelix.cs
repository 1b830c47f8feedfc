using Torrinix.CodeGeneration;
using Torrinix.Graph;
using Torrinix.Graph.Edges;

namespace Torrinix.Actors.Devices.Selmelix.Edges;

/// <summary>
/// SelmeLix resource types.
/// </summary>
[AddTypeDiscriminator]
public interface IDevice : IEdgeOut
{
    /// <summary>The timestamp when this site start date.</summary>
    DateTimeOffset EffectiveStartDate { get; }

    /// <summary>The timestamp when this site end date.</summary>
    DateTimeOffset? EffectiveEndDate { get; }
}

/// <summary>
/// SelmeLix resource types.
/// </summary>
[AddTypeDiscriminator]
public interface IDeviceConfiguration : IEdgeOut
{
    /// <summary>Describes a configuration object that specifies software settings that can be pushed into into an installation to drive its behaviours.</summary>
    Actors.Configuration.IConfigurationDefinition Configuration { get; }
}

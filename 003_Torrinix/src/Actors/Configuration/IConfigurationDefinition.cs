using Torrinix.Graph;

namespace Torrinix.Actors.Configuration;

/// <summary>
///     The basic configuration definition belonging to a graph
/// </summary>
[GenerateAbstractInterface]
public partial interface IConfigurationDefinition : IGraphSerializable
{
	/// <summary>
	///     The components in the configuration
	/// </summary>
	IReadOnlyList<IComponentConfiguration> Components { get; }

	/// <summary>
	/// Applications are listed separately from Components, and both are exposed as read-only lists.
	/// </summary>
	IReadOnlyList<IApplicationConfiguration> Applications { get; }
}

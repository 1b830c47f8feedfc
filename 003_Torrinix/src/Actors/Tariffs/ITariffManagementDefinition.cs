/*
 * Tariff management actor definition that holds its execution time as a string.
 */
using Torrinix.Graph;

namespace Torrinix.Actors.Tariffs;

public interface ITariffManagementDefinition : IVirtualActorDefinition
{
	string ExecutionTimeUTC { get; }
}

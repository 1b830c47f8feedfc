namespace Torrinix.Actors.Tariffs;

/// <summary>
/// The tariff management actor vertex.
/// </summary>
public interface ITariffManagement : IVirtualActor
{
    string ExecutionTimeUTC { get; }
}

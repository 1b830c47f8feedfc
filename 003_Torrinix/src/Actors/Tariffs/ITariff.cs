namespace Torrinix.Actors.Tariffs;

/// <summary>
/// A stored tariff.
/// </summary>
public interface ITariff : ITariffDefinition
{
}

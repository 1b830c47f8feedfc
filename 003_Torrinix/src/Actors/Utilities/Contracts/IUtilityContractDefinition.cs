namespace Torrinix.Actors.Utilities.Contracts;

/// <summary>
/// The create payload of a utility contract.
/// </summary>
public interface IUtilityContractDefinition : IVirtualActorDefinition
{
}

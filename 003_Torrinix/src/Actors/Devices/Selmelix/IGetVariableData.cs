namespace Torrinix.Actors.Devices.Selmelix;

/// <summary>
/// Interface IGetVariableData: the component and variable whose value is requested.
/// </summary>
public interface IGetVariableData : IVariableDataBase
{
}

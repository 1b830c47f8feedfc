using Torrinix.Graph;

namespace Torrinix.Actors.Devices.Selmelix
{
    [GenerateInterface]
    public partial interface ISelmelixControlCleanDataRequest : IGraphSerializable
    {
        /// <summary>
        /// Identifies the control by the same string id used in ISelmelixControlStatus.
        /// </summary>
        string ControlId { get; }
    }
}

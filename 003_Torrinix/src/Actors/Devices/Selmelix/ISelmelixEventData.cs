/*
 * Key/value string pair carried as extra data on an event request.
 */
using Torrinix.Graph;

namespace Torrinix.Actors.Devices.Selmelix
{
    [GenerateInterface]
    public partial interface ISelmelixEventData : IGraphSerializable
    {
        string Key { get; }
        string Value { get; }
    }
}

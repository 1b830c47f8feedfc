/*
 * Reports a button's id plus nullable start/stop, power boost and menu page.
 */
using Torrinix.Graph;

namespace Torrinix.Actors.Devices.Selmelix.Components;

public interface IButton : IGraphSerializable
{
    string Id { get; }

    bool? StartStop { get; }

    bool? PowerBoost { get; }
    
    int? MenuPage { get; }

}

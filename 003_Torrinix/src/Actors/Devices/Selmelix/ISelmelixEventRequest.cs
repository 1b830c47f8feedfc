/*
 * Event request whose RequestType gives an app install or uninstall stage or a forecast update,
 * with key/value extras.
 */
using Torrinix.Graph;
using System.Collections.Generic;

namespace Torrinix.Actors.Devices.Selmelix
{
    [GenerateInterface]
    public partial interface ISelmelixEventRequest : IGraphSerializable
    {
        IReadOnlyList<ISelmelixEventData> AdditionalData { get; }
        SelmelixEventRequestType RequestType { get; }
    }
}

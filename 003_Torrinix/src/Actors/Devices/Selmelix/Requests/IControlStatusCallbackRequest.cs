/*
 * Callback request reporting a control's status string for a device. Its DateTimeOffset timestamp
 * keeps whatever offset it is given, because the type does not force UTC.
 */
using Torrinix.Graph;
using Torrinix.Graph.Vertices;

namespace Torrinix.Actors.Devices.Selmelix.Requests;

public interface IControlStatusCallbackRequest : IGraphSerializable
{
   string ControlId { get; }
   
   Guid DeviceId{ get; }

   string Status { get; }

   DateTimeOffset TimeStampUTC { get; }

}

namespace Torrinix.Actors.Requests;

public interface ITimeSeriesRequestMessage : IRequestMessage<ITimeSeriesRequest>
{
}

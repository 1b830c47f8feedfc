/*
 * Declares a request message carrying an ITimeSeriesRequest, with a discriminator attribute but no
 * JSON type name.
 */
namespace Torrinix.Actors.Requests;

[AddTypeDiscriminator]
public interface ITimeSeriesRequestMessage : IRequestMessage<ITimeSeriesRequest>
{
}

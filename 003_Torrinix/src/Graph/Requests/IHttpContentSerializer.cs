/*
 * Turns a T into HTTP content of a given content type, and reads a T back from a response.
 */
namespace Torrinix.Graph.Requests;

using System.Net.Http;
using System.Threading.Tasks;

public interface IHttpContentSerializer<T>
{
    ValueTask<T> DeserializeAsync(HttpResponseMessage httpResponseMessage);

    ValueTask<HttpContent> SerializeAsync(T value, String contentType);
}

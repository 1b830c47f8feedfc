/*
 * Turns HTTP responses into T, and T into HTTP content, choosing the format by media type.
 * Deserialization first checks the response type against the request's Accept list. It then sends
 * JSON to jsonHandler and sep+xml to the optional sepXmlHandler. Every other case ends in a
 * RequestException that carries a status code.
 */
using System.Net;
using System.Text.Json;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Text.Json;

namespace Torrinix.Graph;

/// <summary>
/// T must support both formats because SerializeAsync may produce either one.
/// </summary>
public class HttpContentSerializer<T>(Func<JsonElement, T> jsonHandler, Func<XmlElement, string, XmlNamespaceManager?, T>? sepXmlHandler = null)
    : IHttpContentSerializer<T>
    where T : IJsonSerialize, IXmlSerialize
{
    public async ValueTask<T> DeserializeAsync(HttpResponseMessage httpResponseMessage)
    {
        // A response with no request message skips all checks and fails with BadRequest at the
        // end.
        if (httpResponseMessage.RequestMessage is not null)
        {
            // When the request listed Accept types, the response media type must match one; its
            // parameters, such as the charset, are not compared. An empty Accept list allows any type.
            if (httpResponseMessage.RequestMessage.Headers.Accept.Count > 0
                && !httpResponseMessage.RequestMessage.Headers.Accept.Any(a => a.MediaType == httpResponseMessage.Content.Headers.ContentType?.MediaType))
            {
                throw RequestException.Failed(HttpStatusCode.UnsupportedMediaType, "DeserializeAsync");
            }

            if (httpResponseMessage.Content.Headers.ContentType is not null)
            {
                switch (httpResponseMessage.Content.Headers.ContentType.MediaType)
                {
                    case "application/json":
                        // The parsed document is disposed once the handler returns, so the result
                        // must not keep referring to the element it was given.
                        using (var json = await httpResponseMessage.Content.ToJsonAsync().ConfigureAwait(false))
                            return jsonHandler(json.RootElement);

                    // With no XML handler this case does not match, and the switch falls through
                    // to UnsupportedMediaType.
                    case "application/sep+xml" when sepXmlHandler is not null:
                        // The handler receives the prefix "ns" and no namespace manager; a
                        // document with no root element fails with UnprocessableEntity.
                        if ((await httpResponseMessage.Content.ToXmlAsync().ConfigureAwait(false)).DocumentElement is { } documentElement)
                            return sepXmlHandler(documentElement, "ns", default);

                        throw RequestException.Failed(HttpStatusCode.UnprocessableEntity, "DeserializeAsync");
                }
            }

            throw RequestException.Failed(HttpStatusCode.UnsupportedMediaType, "DeserializeAsync");
        }

        throw RequestException.Failed(HttpStatusCode.BadRequest, "DeserializeAsync");
    }

    /// <summary>
    /// Any type other than the two listed throws; the XML branch sets the sep+xml type in place of
    /// the wrapper's application/xml default.
    /// </summary>
    public async ValueTask<HttpContent> SerializeAsync(T value, string contentType) => contentType switch
    {
        "application/json" => value.AsJsonHttpContent(),
        "application/sep+xml" => await value.AsXmlHttpContentAsync(new ("application/sep+xml")).ConfigureAwait(false),
        _ => throw new InvalidOperationException()
    };
}

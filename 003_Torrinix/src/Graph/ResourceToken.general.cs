/*
 * Resource token describing one HTTP call: its headers, method, query spec and target URI.
 */
using Torrinix.CodeGeneration;
using Torrinix.Graph.ResourceTokens;
using System.Text.Json.Serialization;

namespace Torrinix.Graph;

public interface IResourceToken : IGraphSerializable
{
    IHttpHeaders Headers { get; }
    
    HttpMethod Method { get; }

    IQuerySpec Query { get; }

    Uri Uri { get; }
}

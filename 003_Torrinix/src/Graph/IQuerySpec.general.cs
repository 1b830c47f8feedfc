/*
 * Parameterized query: the query text plus a list of named string parameters.
 */
using Torrinix.CodeGeneration;
using System.Text.Json.Serialization;

namespace Torrinix.Graph;

public interface IQuerySpec : IGraphSerializable
{
    IReadOnlyList<IQuerySpecParameter> Parameters { get; }

    String Query { get; }
}

public interface IQuerySpecParameter : IGraphSerializable
{
    String Name { get; }

    String Value { get; }
}

/*
 * HTTP verbs, serialized as strings, used by resource tokens.
 */
namespace Torrinix.Graph;

[CodeGeneration.JsonStringEnum]
public enum HttpMethod
{
    Delete,
    Get,
    Head,
    Merge,
    Options,
    Patch,
    Post,
    Put
}

/*
 * Adds no members of its own; it uses BaseRequestBuilder's segment handling and exposes it as
 * IEntityRequestBuilder.
 */
namespace Torrinix.Graph
{
    public class EntityRequestBuilder(IRequestSegments requestSegments, IBaseClient client)
        : BaseRequestBuilder(requestSegments, client), IEntityRequestBuilder;
}

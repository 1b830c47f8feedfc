/*
 * List of items that also exposes the page currently loaded.
 */
using System.Collections.Generic;

namespace Torrinix.Graph.Responses;

public interface ICollectionPage<T> : IList<T>
{
    IList<T> CurrentPage { get; }
}

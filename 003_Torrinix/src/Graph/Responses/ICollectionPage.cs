using System.Collections.Generic;

namespace Torrinix.Graph.Responses;

public interface ICollectionPage<T>
{
    /// <summary>
    /// Items of one page only.
    /// </summary>
    IList<T> CurrentPage { get; }
}

#pragma warning disable CA1819

using System.Collections;
using System.Collections.Immutable;
using System.Runtime.CompilerServices;
using Microsoft.Graph;

namespace Torrinix.Graph
{
    /// <summary>
    /// A type this acts as a reference to a single page in a collection response.
    /// </summary>
    /// <typeparam name="TVertext">The contract of content produced from request.</typeparam>
    /// <typeparam name="TRequest">Request Builder, E.g. UserRequest</typeparam>
    public sealed class CollectionPage<TVertext, TRequest> : CollectionPage<TVertext>
      where TRequest : class
    {
        /// <summary>
        /// Instantiates a new <see cref="CollectionPage{TVertext,TRequest}"/>.
        /// </summary>
        /// <param name="requestSegments">The request segments needed to build the next page request.</param>
        /// <param name="collectionPage">The collection page whose current page is used.</param>
        public CollectionPage(IRequestSegments requestSegments, ICollectionPage<TVertext> collectionPage)
            : base(requestSegments, collectionPage.CurrentPage)
        {
        }

        /// <summary>
        /// The request for the next page in the collection request.
        /// </summary>
        public TRequest? NextPageRequest { get; }
    }

    /// <summary>
    /// Describes a Service response containing a collection of items.
    /// </summary>
    /// <typeparam name="T">Type of the items in the collection page.</typeparam>
    public class CollectionPage<T> : ICollectionPage<T>
    {
        /// <summary>
        /// Instantiates a new <see cref="CollectionPage{T}"/>.
        /// </summary>
        /// <param name="requestSegments">The request segments needed to build the next page request.</param>
        /// <param name="currentPage">The current page of the entities for the request.</param>
        public CollectionPage(IRequestSegments requestSegments, IReadOnlyList<T>? currentPage)
        {
            // A null page is stored as an empty array, so Count and enumeration never see null.
            RequestSegments = requestSegments;
            CurrentPage = currentPage ?? Array.Empty<T>();
        }

        /// <summary>
        /// Instantiates a new <see cref="CollectionPage{T}"/>.
        /// </summary>
        /// <param name="requestSegments">The request segments needed to build the next page request.</param>
        /// <param name="currentPage">The current page of the entities for the request.</param>
        public CollectionPage(IRequestSegments requestSegments, IEnumerable<T>? currentPage)
        {
            RequestSegments = requestSegments;
            // A list is kept without copying, while any other sequence is copied once into an
            // immutable array so it is not enumerated again.
            CurrentPage = currentPage switch
            {
                null => ImmutableArray<T>.Empty,
                IReadOnlyList<T> items => items,
                _ => currentPage.ToImmutableArray()
            };
        }

        /// <summary>
        /// Thee current page of this collection request.
        /// </summary>
        public IReadOnlyList<T> CurrentPage { get; }

        /// <summary>
        /// The number of items in <see cref="CurrentPage"/>.
        /// </summary>
        public int Count => CurrentPage.Count;

        /// <summary>
        /// The request segments to build the next page request.
        /// </summary>
        public IRequestSegments RequestSegments { get; }

        /// <summary>
        /// Gets the item at <paramref name="index"/>
        /// </summary>
        /// <param name="index">The index of the item to retrieve.</param>
        /// <returns>The item at position <paramref name="index"/> in the collection page.</returns>
        public T this[int index] => CurrentPage[index];

        /// <inheritdoc />
        public IEnumerator<T> GetEnumerator()
            => CurrentPage.GetEnumerator();

        /// <inheritdoc />
        IEnumerator IEnumerable.GetEnumerator()
            => CurrentPage.GetEnumerator();
    }
}

/*
 * Wraps an IList<T> as one page of results and forwards every list operation (count, indexing,
 * add, insert, remove, search, copy and enumeration) to that list, alongside an AdditionalData
 * dictionary for extra values.
 */
using System.Collections;
using System.Collections.Generic;

namespace Torrinix.Graph.Responses;

public class CollectionPage<T> : ICollectionPage<T>
{
    public CollectionPage()
    {
        CurrentPage = new List<T>();
    }

    /// <summary>
    /// Keeps the caller's list by reference, not a copy, so edits made through the page and edits
    /// made to the list affect the same items.
    /// </summary>
    public CollectionPage(IList<T> currentPage)
    {
        CurrentPage = currentPage;
    }

    /// <summary>
    /// Starts as a fresh empty dictionary for each instance, so pages share none unless one is
    /// assigned.
    /// </summary>
    public IDictionary<string, object> AdditionalData { get; set; } = new Dictionary<string, object>();
    public int Count => CurrentPage.Count;

    public IList<T> CurrentPage { get; private set; }

    public bool IsReadOnly => CurrentPage.IsReadOnly;

    public T this[int index]
    {
        get => CurrentPage[index];
        set => CurrentPage[index] = value;
    }

    IEnumerator IEnumerable.GetEnumerator()
    {
        return CurrentPage.GetEnumerator();
    }

    public void Add(T item)
    {
        CurrentPage.Add(item);
    }

    public void Clear()
    {
        CurrentPage.Clear();
    }

    public bool Contains(T item)
    {
        return CurrentPage.Contains(item);
    }

    public void CopyTo(T[] array, int arrayIndex)
    {
        CurrentPage.CopyTo(array, arrayIndex);
    }

    public IEnumerator<T> GetEnumerator()
    {
        return CurrentPage.GetEnumerator();
    }

    public int IndexOf(T item)
    {
        return CurrentPage.IndexOf(item);
    }

    public void Insert(int index, T item)
    {
        CurrentPage.Insert(index, item);
    }

    public bool Remove(T item)
    {
        return CurrentPage.Remove(item);
    }

    public void RemoveAt(int index)
    {
        CurrentPage.RemoveAt(index);
    }
}

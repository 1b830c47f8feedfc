/*
 * Keeps arbitrary values in memory under string keys, each with an optional UTC expiry. Expired
 * entries are dropped lazily: a read that finds one removes it and reports nothing. The
 * GetOrUpdate methods run their getter only on a miss, while Update always removes the old entry
 * and runs it; both store only non-null results. Adding never overwrites an existing live key.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading.Tasks;
using Torrinix.AdminPortal.Services.Base;

#nullable enable

namespace Torrinix.AdminPortal.Services.DataStore;

internal class DataStoreService : IDataStoreService, ISingletonService
{
    /// <summary>
    /// Each entry pairs the value with its expiry; a null expiry means the entry never expires.
    /// </summary>
    private readonly ConcurrentDictionary<string, (object, DateTime?)> _dic = new();

    public object? this[string s]
    {
        get => GetValue(s);

        set
        {
            // Assigning null removes the key; any other value is added only if the key is free.
            if (value is null)
            {
                Remove(s);
                return;
            }

            AddValue(s, value);
        }
    }

    /// <summary>
    /// TryAdd leaves an existing entry unchanged and returns false, so replacing a key needs Remove
    /// or Update first.
    /// </summary>
    public bool AddValue<T>(string key, T value, DateTime? expiration = default) => _dic.TryAdd(key, new ValueTuple<object, DateTime?>(value!, expiration));

    public T? GetOrUpdate<T>(string key, Func<T?> getter, TimeSpan? expireIn = default)
    {
        var output = GetValue<T>(key);
        // A cached value equal to default(T), such as 0 for an int, counts as a miss and the
        // getter runs again.
        if (output is not null && !output.Equals(default(T)))
        {
            return output;
        }
        output = getter();
        if (output is not null)
        {
            // Expiry is the current UTC time plus expireIn; without expireIn the entry never
            // expires.
            AddValue(key, output, expireIn.HasValue ? DateTime.UtcNow + expireIn : default);
        }

        return output;
    }

    public async Task<T?> GetOrUpdate<T>(string key, Func<Task<T?>> getter, TimeSpan? expireIn = default)
    {
        var output = GetValue<T>(key);
        if (output is not null && !output.Equals(default(T)))
        {
            return output;
        }
        output = await getter();
        if (output is not null)
        {
            AddValue(key, output, expireIn.HasValue ? DateTime.UtcNow + expireIn : default);
        }

        return output;
    }

    public T? GetValue<T>(string key) => GetValue(key) is { } value ? (T)value : default;

    public bool Remove(string key) => _dic.TryRemove(key, out _);

    public void TryAddItemToList<T>(string keyOfList, T item, string? keyItem = default, TimeSpan? expireIn = null)
    {
        // The item is appended only to a list already stored under keyOfList; no list is created
        // here.
        if (TryGetValue<List<T>>(keyOfList, out var list))
        {
            list!.Add(item);
        }

        if (keyItem is not null)
        {
            AddValue(keyItem, item, expireIn.HasValue ? DateTime.UtcNow + expireIn : default);
        }
    }

    public bool TryGetValue<T>(string key, out T? output)
    {
        var value = GetValue(key);
        if (value is null)
        {
            output = default;
            return false;
        }

        output = (T)value;
        return true;
    }

    public T Update<T>(string key, Func<T?> getter, TimeSpan? expireIn = null)
    {
        var output = GetValue<T>(key);
        if (output is not null)
        {
            // The old entry is removed first because AddValue would not replace it.
            _dic.TryRemove(key, out _);
        }

        output = getter();
        if (output is not null)
        {
            AddValue(key, output, expireIn.HasValue ? DateTime.UtcNow + expireIn : default);
        }
        return output!;
    }

    public async Task<T?> Update<T>(string key, Func<Task<T?>> getter, TimeSpan? expireIn = default)
    {
        var output = GetValue<T>(key);
        if (output is not null)
        {
            _dic.TryRemove(key, out _);
        }

        output = await getter();
        if (output is not null)
        {
            AddValue(key, output, expireIn.HasValue ? DateTime.UtcNow + expireIn : default);
        }
        return output;
    }

    private object GetValue(string key)
    {
        if (_dic.TryGetValue(key, out var output))
        {
            // Entries with no expiry or a later expiry are returned; an expired one is removed and
            // null is returned.
            if (output.Item2 is null || output.Item2 > DateTime.UtcNow)
            {
                return output.Item1;
            }
            _dic.TryRemove(key, out _);
        }
        return default!;
    }
}

using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;

namespace Torrinix.Graph;

/// <summary/>
public static class QuerySpecParameterJsonSerializer
{
    /// <summary/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static QuerySpecParameter GetQuerySpecParameter(
        this JsonElement element
    ) => new(element);

    /// <summary />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static QuerySpecParameter GetQuerySpecParameter(
        this JsonElement element,
        string propertyName
    ) => element.GetObject(propertyName, GetQuerySpecParameter);

    /// <summary />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static QuerySpecParameter? TryGetQuerySpecParameter(
        this JsonElement element,
        string propertyName
    ) => element.TryGetObject(propertyName, GetQuerySpecParameter);

    /// <summary />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<QuerySpecParameter> GetQuerySpecParameterArray(
        this JsonElement element
    ) => element.GetObjectArray(GetQuerySpecParameter);

    /// <summary />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<QuerySpecParameter> GetQuerySpecParameterArray(
        this JsonElement element,
        string propertyName
    ) => element.GetObjectArray(propertyName, GetQuerySpecParameter);

    /// <summary />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<QuerySpecParameter> TryGetQuerySpecParameterArray(
        this JsonElement element,
        string propertyName
    ) => element.TryGetObjectArray(propertyName, GetQuerySpecParameter);
}

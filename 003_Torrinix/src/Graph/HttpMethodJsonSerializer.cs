using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;

namespace Torrinix.Graph;

/// <summary/>
public static class HttpMethodJsonSerializer
{
    /// <summary/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HttpMethod GetHttpMethod(this JsonElement element) =>
        element.GetStringEnum<HttpMethod>();

    /// <summary/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HttpMethod GetHttpMethod(this JsonElement element, string propertyName) =>
        element.GetStringEnum<HttpMethod>(propertyName);

    /// <summary/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HttpMethod? TryGetHttpMethod(
        this JsonElement element,
        string propertyName
    ) => element.TryGetStringEnum<HttpMethod>(propertyName);

    /// <summary/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HttpMethod> GetHttpMethodArray(this JsonElement element) =>
        element.GetStringEnumArray<HttpMethod>();

    /// <summary/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HttpMethod> GetHttpMethodArray(
        this JsonElement element,
        string propertyName
    ) => element.GetStringEnumArray<HttpMethod>(propertyName);

    /// <summary/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HttpMethod> TryGetHttpMethodArray(
        this JsonElement element,
        string propertyName
    ) => element.TryGetStringEnumArray<HttpMethod>(propertyName);
}

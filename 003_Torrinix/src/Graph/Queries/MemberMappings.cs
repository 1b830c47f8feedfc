/*
 * Builds and caches, per type, an immutable map from each property name to a query path of the
 * form "c.<name>", plus an optional formatter for enum properties. Get<T> builds the map once per
 * type through GetMemberMap. GetMemberMap walks the list from Properties, which yields the type's
 * declared properties first and then interface properties, skipping any name already seen.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text.Json.Serialization;
using Torrinix.CodeGeneration;

namespace Torrinix.Graph.Queries;

internal static class MemberMappings
{
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IImmutableDictionary<string, (string Name, Func<object, string>? Setup)> Get<T>()
    => Cache.GetOrAdd(typeof(T), GetMemberMap);

  /// <summary>
  /// Under contention GetOrAdd may run GetMemberMap more than once for a type, but only one result
  /// is stored.
  /// </summary>
  private static readonly ConcurrentDictionary<Type, IImmutableDictionary<string, (string Name, Func<object, string>? Setup)>> Cache = new();

  private static IImmutableDictionary<string, (string Name, Func<object, string>? Setup)> GetMemberMap(Type type)
  {
    var builder = ImmutableDictionary<string, (string Name, Func<object, string>? Setup)>.Empty.ToBuilder();
    foreach (var pi in type.GetTypeInfo().Properties(null!))
    {
      if (pi == default!)
      {
        continue;
      }

      var propertyType = pi.PropertyType;
      if (Nullable.GetUnderlyingType(pi.PropertyType) is { } t)
      {
        propertyType = t;
      }

      if (propertyType.IsEnum)
      {
        // An enum marked with a format other than the three single-quoted cases hits the default
        // branch and gets no entry at all.
        if (propertyType.GetCustomAttributes(typeof(JsonStringEnumAttribute), false).FirstOrDefault() is JsonStringEnumAttribute jsonStringEnumAttribute)
        {
          switch (jsonStringEnumAttribute.Format)
          {
            case JsonStringEnumFormat.SingleQuotedCamel:
              // Raw value is boxed back into the enum first, so a member named InProgress is
              // written as 'inProgress'.
              builder.Add(pi.Name, (GetSafeName(pi), o => $"'{(Enum.ToObject(propertyType, o)?.ToString() ?? string.Empty).ToCamelCase()}'"));
              continue;
            case JsonStringEnumFormat.SingleQuoted:
              builder.Add(pi.Name, (GetSafeName(pi), o => $"'{Enum.ToObject(propertyType, o)}'"));
              continue;
            case JsonStringEnumFormat.SingleQuotedLower:
              builder.Add(pi.Name, (GetSafeName(pi), o => $"'{(Enum.ToObject(propertyType, o)?.ToString() ?? string.Empty).ToLowerInvariant()}'"));
              continue;
            default:
              continue;
          }
        }
      }

      // Add would throw on a repeated name, but Properties has already removed duplicates.
      builder.Add(pi.Name, (GetSafeName(pi), null));
    }

    return builder.ToImmutable();

    static string GetSafeName(PropertyInfo pi)
    {
      var attr = pi.GetCustomAttribute<JsonPropertyNameAttribute>(true);
      // ResourceId with JsonPropertyName("tid") maps to "c.tid"; without the attribute it maps to
      // "c.resourceId".
      return $"c.{attr?.Name ?? pi.Name.ToCamelCase()}";
    }
  }

  internal static string ToCamelCase(this string value)
    => $"{value.Substring(0, 1).ToLower()}{value[1..]}";

  internal static IEnumerable<PropertyInfo> Properties(this TypeInfo t, HashSet<string>? deduplicate = null)
  {
    var dedup = deduplicate ?? [];
    // The shared set fills lazily as items are enumerated, so a declared property hides a
    // same-named interface property.
    foreach (var pi in t.DeclaredProperties.Where(p => dedup.Add(p.Name)))
    {
      yield return pi;
    }

    foreach (var type in t.ImplementedInterfaces)
    {
      foreach (var pi in type.GetTypeInfo().Properties(dedup))
      {
        yield return pi;
      }
    }
  }
}

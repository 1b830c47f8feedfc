namespace Torrinix.GeoEncoding;

using System;

/// <summary>
/// Tags a geometry class or interface with its GeometryType; a type may carry at most one of these tags.
/// </summary>
[AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface, AllowMultiple = false)]
public sealed class GeometryTypeAttribute : Attribute
{
    public GeometryTypeAttribute(GeometryType type) => Type = type;

    public GeometryType Type { get; }
}

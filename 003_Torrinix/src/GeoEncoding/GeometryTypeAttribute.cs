namespace Torrinix.GeoEncoding;

using System;

/// <summary>
/// Tags a geometry class with its GeometryType; a class may carry at most one of these tags.
/// </summary>
[AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
public sealed class GeometryTypeAttribute : Attribute
{
    public GeometryTypeAttribute(GeometryType type) => Type = type;

    public GeometryType Type { get; }
}

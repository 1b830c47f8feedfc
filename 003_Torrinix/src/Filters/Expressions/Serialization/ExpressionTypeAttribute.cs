/*
 * Tags an interface with the single LINQ ExpressionType it represents, at most once per interface.
 */
using System.Linq.Expressions;

namespace Torrinix.Filters.Expressions.Serialization;

[AttributeUsage(AttributeTargets.Interface, AllowMultiple = false)]
public sealed class ExpressionTypeAttribute(ExpressionType type) : Attribute
{
    public ExpressionType Type { get; } = type;
}

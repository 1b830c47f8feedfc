using System.Linq.Expressions;
using System.Runtime.CompilerServices;

namespace Torrinix.Filters;

/// <summary>
/// JSON readers for <see cref="ExpressionType"/> values (the node type of a serialized expression,
/// the logical operator of a condition).
/// </summary>
public static class ExpressionTypeJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ExpressionType GetExpressionType(this JsonElement element, string propertyName)
        => element.GetEnum<ExpressionType>(propertyName);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ExpressionType? TryGetExpressionType(this JsonElement element, string propertyName)
        => element.TryGetEnum<ExpressionType>(propertyName);
}

/*
 * Turns a JSON object into one of eight comparison or logical binary node types. It reads the
 * object's nodeType discriminator and hands the element to the matching per-type reader. The
 * remaining overloads locate a named property or array and reuse that dispatcher to build each
 * node they return.
 */
#pragma warning disable CS1591, CS0436, CS0282

namespace Torrinix.Filters.Expressions.Serialization;

using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Xml.Schema;
using System.Xml.Serialization;
using Torrinix.Text.Json;

public static class BinaryExpressionJsonSerializer
{
    public static BinaryExpression GetBinaryExpression(this JsonElement element)
    {
        // The discriminator comes from the property named nodeType, and every branch of the switch
        // below depends on this one value.
        var nodeType = element.GetExpressionType("nodeType");

        // Each arm's result is typed as BinaryExpression, so every per-type reader must return
        // something convertible to it.
        BinaryExpression target = nodeType switch
        {
            System.Linq.Expressions.ExpressionType.AndAlso => element.GetAndAlsoExpression(),
            System.Linq.Expressions.ExpressionType.Equal => element.GetEqualExpression(),
            System.Linq.Expressions.ExpressionType.GreaterThan => element.GetGreaterThanExpression(),
            System.Linq.Expressions.ExpressionType.GreaterThanOrEqual => element.GetGreaterThanOrEqualExpression(),
            System.Linq.Expressions.ExpressionType.LessThan => element.GetLessThanExpression(),
            System.Linq.Expressions.ExpressionType.LessThanOrEqual => element.GetLessThanOrEqualExpression(),
            System.Linq.Expressions.ExpressionType.NotEqual => element.GetNotEqualExpression(),
            System.Linq.Expressions.ExpressionType.OrElse => element.GetOrElseExpression(),
            _ => throw new JsonException($"Invalid virtual discriminator: '{element.GetExpressionType("nodeType")}'.")
        };

        return target;
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static BinaryExpression GetBinaryExpression(this JsonElement element, string propertyName)
    {
        // The dispatcher above is passed as the allocator, so a named property holding, say, an
        // OrElse object goes through the same switch.
        return element.GetObject(propertyName, allocator: GetBinaryExpression);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static BinaryExpression TryGetBinaryExpression(this JsonElement element, string propertyName)
    {
        return element.TryGetObject(propertyName, allocator: GetBinaryExpression);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<BinaryExpression> GetBinaryExpressionArray(this JsonElement element)
    {
        return element.GetObjectArray(allocator: GetBinaryExpression);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<BinaryExpression> GetBinaryExpressionArray(this JsonElement element, string propertyName)
    {
        return element.GetObjectArray(propertyName, allocator: GetBinaryExpression);
    }


    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<BinaryExpression> TryGetBinaryExpressionArray(this JsonElement element, string propertyName)
    {
        // This differs from GetBinaryExpressionArray(element, propertyName) only in calling
        // TryGetObjectArray, so the absent-property behaviour is whatever that helper defines.
        return element.TryGetObjectArray(propertyName, allocator: GetBinaryExpression);
    }
}

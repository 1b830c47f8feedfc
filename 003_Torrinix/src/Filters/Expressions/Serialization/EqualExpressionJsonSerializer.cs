/*
 * Builds EqualExpression values from a JsonElement. The one-argument overload calls the
 * EqualExpression constructor directly. Every other overload passes that overload as a factory to
 * a Torrinix.Text.Json helper, chosen by shape: a single object or an array, looked up by property
 * name or taken from the element itself, in plain or Try form.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;

namespace Torrinix.Filters.Expressions.Serialization
{
    public static class EqualExpressionJsonSerializer
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static EqualExpression GetEqualExpression(this JsonElement element)
        {
            // Every other overload in this class reaches the constructor only through this method,
            // so any change to how an EqualExpression is built from JSON belongs here.
            return new EqualExpression(element);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static EqualExpression GetEqualExpression(this JsonElement element, string propertyName)
        {
            // The delegate type of the helper's parameter decides which GetEqualExpression
            // overload this method group binds to.
            return element.GetObject(propertyName, GetEqualExpression);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static EqualExpression? TryGetEqualExpression(this JsonElement element, string propertyName)
        {
            // Unlike the overload above, the result is declared nullable, so callers must check it
            // before use.
            return element.TryGetObject(propertyName, GetEqualExpression);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<EqualExpression> GetEqualExpressionArray(this JsonElement element)
        {
            return element.GetObjectArray(GetEqualExpression);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<EqualExpression> GetEqualExpressionArray(this JsonElement element, string propertyName)
        {
            return element.GetObjectArray(propertyName, GetEqualExpression);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<EqualExpression>? TryGetEqualExpressionArray(this JsonElement element, string propertyName)
        {
            return element.TryGetObjectArray(propertyName, GetEqualExpression);
        }
    }
}

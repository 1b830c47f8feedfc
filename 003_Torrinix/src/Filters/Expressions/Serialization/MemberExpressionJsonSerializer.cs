/*
 * Builds MemberExpression values from a JsonElement. Only the one-argument overload constructs a
 * MemberExpression. The rest pass it as a factory to the GetObject, TryGetObject, GetObjectArray
 * and TryGetObjectArray helpers, either by property name or on the element itself, and the Try
 * forms are declared to return nullable results.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;

namespace Torrinix.Filters.Expressions.Serialization
{
    public static class MemberExpressionJsonSerializer
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static MemberExpression GetMemberExpression(this JsonElement element)
        {
            // This is the single construction point for the class; the other overloads reach it
            // through the method group.
            return new MemberExpression(element);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static MemberExpression GetMemberExpression(this JsonElement element, string propertyName)
        {
            return element.GetObject(propertyName, GetMemberExpression);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static MemberExpression? TryGetMemberExpression(this JsonElement element, string propertyName)
        {
            return element.TryGetObject(propertyName, GetMemberExpression);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<MemberExpression> GetMemberExpressionArray(this JsonElement element)
        {
            // No property name is given, so the helper is applied to the element itself rather
            // than to one of its properties.
            return element.GetObjectArray(GetMemberExpression);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<MemberExpression> GetMemberExpressionArray(this JsonElement element, string propertyName)
        {
            return element.GetObjectArray(propertyName, GetMemberExpression);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<MemberExpression>? TryGetMemberExpressionArray(this JsonElement element, string propertyName)
        {
            return element.TryGetObjectArray(propertyName, GetMemberExpression);
        }
    }
}

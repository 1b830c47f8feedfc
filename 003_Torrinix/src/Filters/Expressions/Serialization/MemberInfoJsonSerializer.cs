/*
 * Parses MemberInfo values out of JSON as extension methods on JsonElement. The single-element
 * overload wraps the MemberInfo constructor. The named-property, array and Try overloads reuse it
 * as a method-group factory for the shared Torrinix.Text.Json helpers, so each parsed item is
 * built the same way.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;

namespace Torrinix.Filters.Expressions.Serialization
{
    public static class MemberInfoJsonSerializer
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static MemberInfo GetMemberInfo(this JsonElement element)
        {
            return new MemberInfo(element);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static MemberInfo GetMemberInfo(this JsonElement element, string propertyName)
        {
            // The delegate type of the helper's parameter decides which GetMemberInfo overload
            // this method group binds to.
            return element.GetObject(propertyName, GetMemberInfo);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static MemberInfo? TryGetMemberInfo(this JsonElement element, string propertyName)
        {
            return element.TryGetObject(propertyName, GetMemberInfo);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<MemberInfo> GetMemberInfoArray(this JsonElement element)
        {
            return element.GetObjectArray(GetMemberInfo);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<MemberInfo> GetMemberInfoArray(this JsonElement element, string propertyName)
        {
            return element.GetObjectArray(propertyName, GetMemberInfo);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<MemberInfo>? TryGetMemberInfoArray(this JsonElement element, string propertyName)
        {
            // The Try form returns a nullable list, so callers must check for null before using
            // it.
            return element.TryGetObjectArray(propertyName, GetMemberInfo);
        }
    }
}

using System.Runtime.CompilerServices;
using Torrinix.Text.Json;

namespace System.Reflection;

/// <summary>
/// JSON reader for <see cref="MemberTypes"/> values.
/// </summary>
public static class MemberTypesJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static MemberTypes GetMemberTypes(this System.Text.Json.JsonElement element, string propertyName)
        => element.GetEnum<MemberTypes>(propertyName);
}

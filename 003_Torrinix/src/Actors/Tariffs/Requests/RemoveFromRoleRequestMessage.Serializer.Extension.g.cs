#pragma warning disable CS8500
#pragma warning disable CS9074
#nullable enable

namespace Torrinix.Actors.Tariffs.Requests;

public static class RemoveFromRoleRequestMessageJsonSerializer
{
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static global::Torrinix.Actors.Tariffs.Requests.RemoveFromRoleRequestMessage GetRemoveFromRoleRequestMessage( this global::System.Text.Json.JsonElement element)
    {
        return new global::Torrinix.Actors.Tariffs.Requests.RemoveFromRoleRequestMessage(element);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static global::Torrinix.Actors.Tariffs.Requests.RemoveFromRoleRequestMessage GetRemoveFromRoleRequestMessage( this global::System.Text.Json.JsonElement element, string propertyName)
    {
        return element.GetObject
            (propertyName, GetRemoveFromRoleRequestMessage);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static global::Torrinix.Actors.Tariffs.Requests.RemoveFromRoleRequestMessage? TryGetRemoveFromRoleRequestMessage( this global::System.Text.Json.JsonElement element, string propertyName)
    {
        return element.TryGetObject
            (propertyName, GetRemoveFromRoleRequestMessage);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static global::System.Collections.Generic.IReadOnlyList<global::Torrinix.Actors.Tariffs.Requests.RemoveFromRoleRequestMessage> GetRemoveFromRoleRequestMessageArray( this global::System.Text.Json.JsonElement element)
    {
        return element.GetObjectArray
            (GetRemoveFromRoleRequestMessage);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static global::System.Collections.Generic.IReadOnlyList<global::Torrinix.Actors.Tariffs.Requests.RemoveFromRoleRequestMessage> GetRemoveFromRoleRequestMessageArray( this global::System.Text.Json.JsonElement element,
        string                                                                                                                                                                   propertyName)
    {
        return element.GetObjectArray
            (propertyName, GetRemoveFromRoleRequestMessage);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static global::System.Collections.Generic.IReadOnlyList<global::Torrinix.Actors.Tariffs.Requests.RemoveFromRoleRequestMessage>? TryGetRemoveFromRoleRequestMessageArray( this global::System.Text.Json.JsonElement element,
        string                                                                                                                                                                   propertyName)
    {
        return element.TryGetObjectArray
            (propertyName, GetRemoveFromRoleRequestMessage);
    }
}
#nullable restore
#pragma warning restore CS0162
#pragma warning restore CS1587
#pragma warning restore CS8500
#pragma warning restore CS9074

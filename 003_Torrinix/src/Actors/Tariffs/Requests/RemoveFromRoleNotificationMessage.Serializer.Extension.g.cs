#pragma warning disable CS8500
#pragma warning disable CS9074
#nullable enable

namespace Torrinix.Actors.Tariffs.Requests;

public static class RemoveFromRoleNotificationMessageJsonSerializer
{
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static global::Torrinix.Actors.Tariffs.Requests.RemoveFromRoleNotificationMessage GetRemoveFromRoleNotificationMessage( this global::System.Text.Json.JsonElement element)
    {
        return new global::Torrinix.Actors.Tariffs.Requests.RemoveFromRoleNotificationMessage(element);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static global::Torrinix.Actors.Tariffs.Requests.RemoveFromRoleNotificationMessage GetRemoveFromRoleNotificationMessage( this global::System.Text.Json.JsonElement element, string propertyName)
    {
        return element.GetObject
            (propertyName, GetRemoveFromRoleNotificationMessage);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static global::Torrinix.Actors.Tariffs.Requests.RemoveFromRoleNotificationMessage? TryGetRemoveFromRoleNotificationMessage( this global::System.Text.Json.JsonElement element, string propertyName)
    {
        return element.TryGetObject
            (propertyName, GetRemoveFromRoleNotificationMessage);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static global::System.Collections.Generic.IReadOnlyList<global::Torrinix.Actors.Tariffs.Requests.RemoveFromRoleNotificationMessage> GetRemoveFromRoleNotificationMessageArray( this global::System.Text.Json.JsonElement element)
    {
        return element.GetObjectArray
            (GetRemoveFromRoleNotificationMessage);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static global::System.Collections.Generic.IReadOnlyList<global::Torrinix.Actors.Tariffs.Requests.RemoveFromRoleNotificationMessage> GetRemoveFromRoleNotificationMessageArray( this global::System.Text.Json.JsonElement element,
        string                                                                                                                                                                   propertyName)
    {
        return element.GetObjectArray
            (propertyName, GetRemoveFromRoleNotificationMessage);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static global::System.Collections.Generic.IReadOnlyList<global::Torrinix.Actors.Tariffs.Requests.RemoveFromRoleNotificationMessage>? TryGetRemoveFromRoleNotificationMessageArray( this global::System.Text.Json.JsonElement element,
        string                                                                                                                                                                   propertyName)
    {
        return element.TryGetObjectArray
            (propertyName, GetRemoveFromRoleNotificationMessage);
    }
}
#nullable restore
#pragma warning restore CS0162
#pragma warning restore CS1587
#pragma warning restore CS8500
#pragma warning restore CS9074

#pragma warning disable CS8500
#pragma warning disable CS9074
#nullable enable

namespace Torrinix.Actors.Tariffs.Requests;

public static class AddTariffNotificationMessageJsonSerializer
{
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static global::Torrinix.Actors.Tariffs.Requests.AddTariffNotificationMessage GetAddTariffNotificationMessage( this global::System.Text.Json.JsonElement element)
    {
        return new global::Torrinix.Actors.Tariffs.Requests.AddTariffNotificationMessage(element);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static global::Torrinix.Actors.Tariffs.Requests.AddTariffNotificationMessage GetAddTariffNotificationMessage( this global::System.Text.Json.JsonElement element, string propertyName)
    {
        return element.GetObject
            (propertyName, GetAddTariffNotificationMessage);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static global::Torrinix.Actors.Tariffs.Requests.AddTariffNotificationMessage? TryGetAddTariffNotificationMessage( this global::System.Text.Json.JsonElement element, string propertyName)
    {
        return element.TryGetObject
            (propertyName, GetAddTariffNotificationMessage);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static global::System.Collections.Generic.IReadOnlyList<global::Torrinix.Actors.Tariffs.Requests.AddTariffNotificationMessage> GetAddTariffNotificationMessageArray( this global::System.Text.Json.JsonElement element)
    {
        return element.GetObjectArray
            (GetAddTariffNotificationMessage);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static global::System.Collections.Generic.IReadOnlyList<global::Torrinix.Actors.Tariffs.Requests.AddTariffNotificationMessage> GetAddTariffNotificationMessageArray( this global::System.Text.Json.JsonElement element,
        string                                                                                                                                                                   propertyName)
    {
        return element.GetObjectArray
            (propertyName, GetAddTariffNotificationMessage);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static global::System.Collections.Generic.IReadOnlyList<global::Torrinix.Actors.Tariffs.Requests.AddTariffNotificationMessage>? TryGetAddTariffNotificationMessageArray( this global::System.Text.Json.JsonElement element,
        string                                                                                                                                                                   propertyName)
    {
        return element.TryGetObjectArray
            (propertyName, GetAddTariffNotificationMessage);
    }
}
#nullable restore
#pragma warning restore CS0162
#pragma warning restore CS1587
#pragma warning restore CS8500
#pragma warning restore CS9074

namespace Torrinix.Principals.Users.Requests;
#nullable enable

/// <summary>
/// AssociateDeviceNotificationMessage Json Serializer
/// </summary>
public static class AssociateDeviceNotificationMessageJsonSerializer
{
    /// <summary>
    /// Converts a Json Element into an object
    /// </summary>
    /// <param name="element">The Json Element</param>
    /// <returns>A AssociateDeviceNotificationMessage object</returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static Torrinix.Principals.Users.Requests.AssociateDeviceNotificationMessage GetAssociateDeviceNotificationMessage(this System.Text.Json.JsonElement element) => new(element);

    /// <summary>
    /// Converts a named Json property into an object
    /// </summary>
    /// <param name="element">The Json Element</param>
    /// <param name="propertyName">The json property name</param>
    /// <returns>A AssociateDeviceNotificationMessage object</returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static Torrinix.Principals.Users.Requests.AssociateDeviceNotificationMessage GetAssociateDeviceNotificationMessage(this System.Text.Json.JsonElement element, string propertyName) => element.GetObject<Torrinix.Principals.Users.Requests.AssociateDeviceNotificationMessage>(propertyName, GetAssociateDeviceNotificationMessage);

    /// <summary>
    /// Called to try to convert a named Json property into an object if it exists
    /// </summary>
    /// <param name="element">The Json Element</param>
    /// <param name="propertyName">The json property name</param>
    /// <returns>A AssociateDeviceNotificationMessage object</returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static Torrinix.Principals.Users.Requests.AssociateDeviceNotificationMessage? TryGetAssociateDeviceNotificationMessage(this System.Text.Json.JsonElement element, string propertyName) => element.TryGetObject<Torrinix.Principals.Users.Requests.AssociateDeviceNotificationMessage>(propertyName, GetAssociateDeviceNotificationMessage);

    /// <summary>
    /// Called to convert an array of AssociateDeviceNotificationMessage json elements into index referenced AssociateDeviceNotificationMessage objects
    /// </summary>
    /// <param name="element">The Json Element</param>
    /// <returns>An array of AssociateDeviceNotificationMessage objects</returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<Torrinix.Principals.Users.Requests.AssociateDeviceNotificationMessage?> GetAssociateDeviceNotificationMessageArray(this System.Text.Json.JsonElement element) => element.GetObjectArray<Torrinix.Principals.Users.Requests.AssociateDeviceNotificationMessage>(GetAssociateDeviceNotificationMessage);

    /// <summary>
    /// Called to convert an array of AssociateDeviceNotificationMessage json elements into index referenced AssociateDeviceNotificationMessage objects
    /// </summary>
    /// <param name="element">The Json Element</param>
    /// <param name="propertyName">The json property name</param>
    /// <returns>An array of AssociateDeviceNotificationMessage objects</returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<Torrinix.Principals.Users.Requests.AssociateDeviceNotificationMessage?> GetAssociateDeviceNotificationMessageArray(this System.Text.Json.JsonElement element, string propertyName) => element.GetObjectArray<Torrinix.Principals.Users.Requests.AssociateDeviceNotificationMessage>(propertyName, GetAssociateDeviceNotificationMessage);

    /// <summary>
    /// Called to try to convert an array of AssociateDeviceNotificationMessage json elements into index referenced AssociateDeviceNotificationMessage objects
    /// </summary>
    /// <param name="element">The Json Element</param>
    /// <param name="propertyName">The json property name</param>
    /// <returns>An array of AssociateDeviceNotificationMessage objects</returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<Torrinix.Principals.Users.Requests.AssociateDeviceNotificationMessage?> TryGetAssociateDeviceNotificationMessageArray(this System.Text.Json.JsonElement element, string propertyName) => element.TryGetObjectArray<Torrinix.Principals.Users.Requests.AssociateDeviceNotificationMessage>(propertyName, GetAssociateDeviceNotificationMessage);
}

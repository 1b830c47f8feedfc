namespace Torrinix.Principals.Users.Requests;
#nullable enable

/// <summary>
/// AssociateDeviceRequestMessage Json Serializer
/// </summary>
public static class AssociateDeviceRequestMessageJsonSerializer
{
    /// <summary>
    /// Converts a Json Element into an object
    /// </summary>
    /// <param name="element">The Json Element</param>
    /// <returns>A AssociateDeviceRequestMessage object</returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static Torrinix.Principals.Users.Requests.AssociateDeviceRequestMessage GetAssociateDeviceRequestMessage(this System.Text.Json.JsonElement element) => new(element);

    /// <summary>
    /// Converts a named Json property into an object
    /// </summary>
    /// <param name="element">The Json Element</param>
    /// <param name="propertyName">The json property name</param>
    /// <returns>A AssociateDeviceRequestMessage object</returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static Torrinix.Principals.Users.Requests.AssociateDeviceRequestMessage GetAssociateDeviceRequestMessage(this System.Text.Json.JsonElement element, string propertyName) => element.GetObject<Torrinix.Principals.Users.Requests.AssociateDeviceRequestMessage>(propertyName, GetAssociateDeviceRequestMessage);

    /// <summary>
    /// Called to try to convert a named Json property into an object if it exists
    /// </summary>
    /// <param name="element">The Json Element</param>
    /// <param name="propertyName">The json property name</param>
    /// <returns>A AssociateDeviceRequestMessage object</returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static Torrinix.Principals.Users.Requests.AssociateDeviceRequestMessage? TryGetAssociateDeviceRequestMessage(this System.Text.Json.JsonElement element, string propertyName) => element.TryGetObject<Torrinix.Principals.Users.Requests.AssociateDeviceRequestMessage>(propertyName, GetAssociateDeviceRequestMessage);

    /// <summary>
    /// Called to convert an array of AssociateDeviceRequestMessage json elements into index referenced AssociateDeviceRequestMessage objects
    /// </summary>
    /// <param name="element">The Json Element</param>
    /// <returns>An array of AssociateDeviceRequestMessage objects</returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<Torrinix.Principals.Users.Requests.AssociateDeviceRequestMessage?> GetAssociateDeviceRequestMessageArray(this System.Text.Json.JsonElement element) => element.GetObjectArray<Torrinix.Principals.Users.Requests.AssociateDeviceRequestMessage>(GetAssociateDeviceRequestMessage);

    /// <summary>
    /// Called to convert an array of AssociateDeviceRequestMessage json elements into index referenced AssociateDeviceRequestMessage objects
    /// </summary>
    /// <param name="element">The Json Element</param>
    /// <param name="propertyName">The json property name</param>
    /// <returns>An array of AssociateDeviceRequestMessage objects</returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<Torrinix.Principals.Users.Requests.AssociateDeviceRequestMessage?> GetAssociateDeviceRequestMessageArray(this System.Text.Json.JsonElement element, string propertyName) => element.GetObjectArray<Torrinix.Principals.Users.Requests.AssociateDeviceRequestMessage>(propertyName, GetAssociateDeviceRequestMessage);

    /// <summary>
    /// Called to try to convert an array of AssociateDeviceRequestMessage json elements into index referenced AssociateDeviceRequestMessage objects
    /// </summary>
    /// <param name="element">The Json Element</param>
    /// <param name="propertyName">The json property name</param>
    /// <returns>An array of AssociateDeviceRequestMessage objects</returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<Torrinix.Principals.Users.Requests.AssociateDeviceRequestMessage?> TryGetAssociateDeviceRequestMessageArray(this System.Text.Json.JsonElement element, string propertyName) => element.TryGetObjectArray<Torrinix.Principals.Users.Requests.AssociateDeviceRequestMessage>(propertyName, GetAssociateDeviceRequestMessage);
}
